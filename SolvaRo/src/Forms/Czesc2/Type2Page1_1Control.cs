/*
 * Builds the first type 2 page from two OsobaControl instances and four income and burden fields.
 * The two Osoba setters forward their object straight to an OsobaControl, while each of the four
 * InterviewType2Model setters creates one binder for a single property, so the caller sets the
 * same model object four times to fill the page. Edits anywhere are re-raised as PageModified.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxneRex.Models.Interview;
using TelvaRia.Models.Interview;
using SolvaRo.Forms.Common;
using SolvaRo.Interfaces;
using SolvaRo.Tools;

namespace SolvaRo.Forms.Czesc2
{
    /// <summary>
    /// First page of a type 2 interview: respondent, family income, income threshold, financial burdens and the person applying for the statement.
    /// </summary>
    public class Type2Page1_1Control : UserControl, IInterviewPageControl
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox m_gbRespondent;
        private OsobaControl m_oRespondentControl;
        private Label m_lblLacznyDochod;
        private TextBox m_tbLacznyDochod;
        private Label m_lblDochodNaOsobe;
        private TextBox m_tbDochodNaOsobe;
        private Label m_lblKryterium;
        private TextBox m_tbKryterium;
        private Label m_lblObciazenia;
        private TextBox m_tbObciazenia;
        private GroupBox m_gbOsobaUbiegajaca;
        private OsobaControl m_oOsobaUbiegajacaControl;

        public event EventHandler PageModified;

        public Type2Page1_1Control()
        {
            InitializeComponent();
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        public Control ViewControl { get { return this; } }

        /// <summary>
        /// Only forwards the object to the embedded OsobaControl; this page keeps no copy.
        /// </summary>
        public Osoba Respondent { set { m_oRespondentControl.Osoba = value; } }

        /// <summary>
        /// Takes the whole model but binds only LacznyDochodNaRodzine; the three setters below
        /// follow the same pattern for one property each.
        /// </summary>
        public InterviewType2Model LacznyDochodNaRodzine
        {
            set { new TextBoxBinder<InterviewType2Model>(m_tbLacznyDochod, value, o => o.LacznyDochodNaRodzine); }
        }

        public InterviewType2Model DochodNaOsobe
        {
            set { new TextBoxBinder<InterviewType2Model>(m_tbDochodNaOsobe, value, o => o.DochodNaOsobe); }
        }

        public InterviewType2Model KryteriumDochodoweDlaOsoby
        {
            set { new TextBoxBinder<InterviewType2Model>(m_tbKryterium, value, o => o.KryteriumDochodoweDlaOsoby); }
        }

        public InterviewType2Model ObciazeniaFinansoweRodziny
        {
            set { new TextBoxBinder<InterviewType2Model>(m_tbObciazenia, value, o => o.ObciazeniaFinansoweRodziny); }
        }

        public Osoba OsobaUbiegajacaSieOswiadczenia { set { m_oOsobaUbiegajacaControl.Osoba = value; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three short fields sit 28 pixels apart at y 114, 142 and 170, each label 4 pixels
        /// lower than its box; only the burdens box is anchored right, so it alone widens with the
        /// page.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_gbRespondent = new GroupBox();
            this.m_oRespondentControl = new OsobaControl();
            this.m_lblLacznyDochod = new Label();
            this.m_tbLacznyDochod = new TextBox();
            this.m_lblDochodNaOsobe = new Label();
            this.m_tbDochodNaOsobe = new TextBox();
            this.m_lblKryterium = new Label();
            this.m_tbKryterium = new TextBox();
            this.m_lblObciazenia = new Label();
            this.m_tbObciazenia = new TextBox();
            this.m_gbOsobaUbiegajaca = new GroupBox();
            this.m_oOsobaUbiegajacaControl = new OsobaControl();
            this.SuspendLayout();
            // 
            // m_gbRespondent
            // 
            this.m_gbRespondent.Controls.AddRange(new Control[] { this.m_oRespondentControl });
            this.m_gbRespondent.Location = new Point(5, 3);
            this.m_gbRespondent.Name = "m_gbRespondent";
            this.m_gbRespondent.Size = new Size(740, 105);
            this.m_gbRespondent.Text = "Osoba, której dotyczy wywiad";
            this.m_oRespondentControl.Location = new Point(8, 16);
            this.m_oRespondentControl.Name = "m_oRespondentControl";
            // 
            // m_lblLacznyDochod
            // 
            this.m_lblLacznyDochod.AutoSize = true;
            this.m_lblLacznyDochod.Location = new Point(8, 118);
            this.m_lblLacznyDochod.Name = "m_lblLacznyDochod";
            this.m_lblLacznyDochod.Text = "Łączny dochód rodziny:";
            this.m_tbLacznyDochod.Location = new Point(250, 114);
            this.m_tbLacznyDochod.Name = "m_tbLacznyDochod";
            this.m_tbLacznyDochod.Size = new Size(200, 20);
            // 
            // m_lblDochodNaOsobe
            // 
            this.m_lblDochodNaOsobe.AutoSize = true;
            this.m_lblDochodNaOsobe.Location = new Point(8, 146);
            this.m_lblDochodNaOsobe.Name = "m_lblDochodNaOsobe";
            this.m_lblDochodNaOsobe.Text = "Dochód na osobę w rodzinie:";
            this.m_tbDochodNaOsobe.Location = new Point(250, 142);
            this.m_tbDochodNaOsobe.Name = "m_tbDochodNaOsobe";
            this.m_tbDochodNaOsobe.Size = new Size(200, 20);
            // 
            // m_lblKryterium
            // 
            this.m_lblKryterium.AutoSize = true;
            this.m_lblKryterium.Location = new Point(8, 174);
            this.m_lblKryterium.Name = "m_lblKryterium";
            this.m_lblKryterium.Text = "Kryterium dochodowe dla osoby / rodziny:";
            this.m_tbKryterium.Location = new Point(250, 170);
            this.m_tbKryterium.Name = "m_tbKryterium";
            this.m_tbKryterium.Size = new Size(200, 20);
            // 
            // m_lblObciazenia
            // 
            this.m_lblObciazenia.AutoSize = true;
            this.m_lblObciazenia.Location = new Point(8, 200);
            this.m_lblObciazenia.Name = "m_lblObciazenia";
            this.m_lblObciazenia.Text = "Obciążenia finansowe rodziny:";
            this.m_tbObciazenia.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_tbObciazenia.Location = new Point(5, 217);
            this.m_tbObciazenia.Multiline = true;
            this.m_tbObciazenia.Name = "m_tbObciazenia";
            this.m_tbObciazenia.ScrollBars = ScrollBars.Vertical;
            this.m_tbObciazenia.Size = new Size(740, 140);
            // 
            // m_gbOsobaUbiegajaca
            // 
            this.m_gbOsobaUbiegajaca.Controls.AddRange(new Control[] { this.m_oOsobaUbiegajacaControl });
            this.m_gbOsobaUbiegajaca.Location = new Point(5, 365);
            this.m_gbOsobaUbiegajaca.Name = "m_gbOsobaUbiegajaca";
            this.m_gbOsobaUbiegajaca.Size = new Size(740, 105);
            this.m_gbOsobaUbiegajaca.Text = "Osoba ubiegająca się o oświadczenie";
            this.m_oOsobaUbiegajacaControl.Location = new Point(8, 16);
            this.m_oOsobaUbiegajacaControl.Name = "m_oOsobaUbiegajacaControl";
            // 
            // Type2Page1_1Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.AddRange(new Control[] {
                this.m_gbRespondent, this.m_lblLacznyDochod, this.m_tbLacznyDochod, this.m_lblDochodNaOsobe,
                this.m_tbDochodNaOsobe, this.m_lblKryterium, this.m_tbKryterium, this.m_lblObciazenia,
                this.m_tbObciazenia, this.m_gbOsobaUbiegajaca });
            this.Name = "Type2Page1_1Control";
            this.Size = new Size(750, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
