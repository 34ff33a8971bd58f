/*
 * Shows the respondent in a group box and three text fields of the interview update. Respondent
 * hands the person to the embedded OsobaControl. AktualizacjaWywiadu binds all three fields to the
 * same object, and PageModified re-raises edits made in any child control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxneRex.Models.Interview.Common;
using TelvaRia.Models.Interview;
using SolvaRo.Forms.Common;
using SolvaRo.Interfaces;
using SolvaRo.Tools;

namespace SolvaRo.Forms.Czesc3
{
    /// <summary>
    /// First page of a type 3 interview: respondent and the update of the interview.
    /// </summary>
    public class Type3Page1_1Control : UserControl, IInterviewPageControl
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox m_gbRespondent;
        private OsobaControl m_oRespondentControl;
        private Label m_lblDaneOsoby;
        private TextBox m_tbDaneOsoby;
        private Label m_lblDochodNaOsobe;
        private TextBox m_tbDochodNaOsobe;
        private Label m_lblOkolicznosci;
        private TextBox m_tbOkolicznosci;

        public event EventHandler PageModified;

        public Type3Page1_1Control()
        {
            InitializeComponent();
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        public Control ViewControl { get { return this; } }

        public Osoba Respondent { set { m_oRespondentControl.Osoba = value; } }

        public AktualizacjaWywiadu AktualizacjaWywiadu
        {
            set
            {
                // All three binders share one AktualizacjaWywiadu, so the page edits fields of a
                // single object.
                new TextBoxBinder<AktualizacjaWywiadu>(m_tbDaneOsoby, value, o => o.DaneOsobyFormaPomocy);
                new TextBoxBinder<AktualizacjaWywiadu>(m_tbDochodNaOsobe, value, o => o.DochodNaOsobe);
                new TextBoxBinder<AktualizacjaWywiadu>(m_tbOkolicznosci, value, o => o.OkolicznosciZmianyPomocy);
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

        /// <summary>
        /// The first text box is anchored top, left and right, so it only widens. The last box is
        /// anchored on every side and takes the height that remains: 359 + 231 = 590 of the 600
        /// pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_gbRespondent = new GroupBox();
            this.m_oRespondentControl = new OsobaControl();
            this.m_lblDaneOsoby = new Label();
            this.m_tbDaneOsoby = new TextBox();
            this.m_lblDochodNaOsobe = new Label();
            this.m_tbDochodNaOsobe = new TextBox();
            this.m_lblOkolicznosci = new Label();
            this.m_tbOkolicznosci = new TextBox();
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
            // m_lblDaneOsoby
            // 
            this.m_lblDaneOsoby.AutoSize = true;
            this.m_lblDaneOsoby.Location = new Point(8, 115);
            this.m_lblDaneOsoby.Name = "m_lblDaneOsoby";
            this.m_lblDaneOsoby.Text = "Dane osoby i forma udzielanej pomocy:";
            this.m_tbDaneOsoby.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_tbDaneOsoby.Location = new Point(5, 132);
            this.m_tbDaneOsoby.Multiline = true;
            this.m_tbDaneOsoby.Name = "m_tbDaneOsoby";
            this.m_tbDaneOsoby.ScrollBars = ScrollBars.Vertical;
            this.m_tbDaneOsoby.Size = new Size(740, 170);
            // 
            // m_lblDochodNaOsobe
            // 
            this.m_lblDochodNaOsobe.AutoSize = true;
            this.m_lblDochodNaOsobe.Location = new Point(8, 315);
            this.m_lblDochodNaOsobe.Name = "m_lblDochodNaOsobe";
            this.m_lblDochodNaOsobe.Text = "Dochód na osobę w rodzinie:";
            this.m_tbDochodNaOsobe.Location = new Point(250, 311);
            this.m_tbDochodNaOsobe.Name = "m_tbDochodNaOsobe";
            this.m_tbDochodNaOsobe.Size = new Size(200, 20);
            // 
            // m_lblOkolicznosci
            // 
            this.m_lblOkolicznosci.AutoSize = true;
            this.m_lblOkolicznosci.Location = new Point(8, 342);
            this.m_lblOkolicznosci.Name = "m_lblOkolicznosci";
            this.m_lblOkolicznosci.Text = "Okoliczności uzasadniające zmianę pomocy:";
            this.m_tbOkolicznosci.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_tbOkolicznosci.Location = new Point(5, 359);
            this.m_tbOkolicznosci.Multiline = true;
            this.m_tbOkolicznosci.Name = "m_tbOkolicznosci";
            this.m_tbOkolicznosci.ScrollBars = ScrollBars.Vertical;
            this.m_tbOkolicznosci.Size = new Size(740, 231);
            // 
            // Type3Page1_1Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.AddRange(new Control[] {
                this.m_gbRespondent, this.m_lblDaneOsoby, this.m_tbDaneOsoby, this.m_lblDochodNaOsobe,
                this.m_tbDochodNaOsobe, this.m_lblOkolicznosci, this.m_tbOkolicznosci });
            this.Name = "Type3Page1_1Control";
            this.Size = new Size(750, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
