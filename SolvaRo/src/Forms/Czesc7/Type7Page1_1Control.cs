/*
 * Page that shows the respondent in an OsobaControl inside a group box, and a multiline box for
 * the crisis description. Respondent is passed straight to the child control. SytuacjaKryzysowa
 * binds its Opis property to the text box through a binder. As on the other interview pages, the
 * constructor re-raises changes reported through PageModifiedHelper.Hook as PageModified, with
 * this page as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxneRex.Models.Interview.Type7;
using TelvaRia.Models.Interview;
using SolvaRo.Forms.Common;
using SolvaRo.Interfaces;
using SolvaRo.Tools;

namespace SolvaRo.Forms.Czesc7
{
    /// <summary>
    /// First page of a type 7 interview: respondent and the description of the crisis.
    /// </summary>
    public class Type7Page1_1Control : UserControl, IInterviewPageControl
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox m_gbRespondent;
        private OsobaControl m_oRespondentControl;
        private Label m_lblOpis;
        private TextBox m_tbOpis;

        public event EventHandler PageModified;

        public Type7Page1_1Control()
        {
            InitializeComponent();
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        public Control ViewControl { get { return this; } }

        public Osoba Respondent { set { m_oRespondentControl.Osoba = value; } }

        public SytuacjaKryzysowa SytuacjaKryzysowa
        {
            // Each assignment builds a new binder, and none is kept in a field.
            set { new TextBoxBinder<SytuacjaKryzysowa>(m_tbOpis, value, o => o.Opis); }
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
            this.m_lblOpis = new Label();
            this.m_tbOpis = new TextBox();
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
            // m_lblOpis
            // 
            this.m_lblOpis.AutoSize = true;
            this.m_lblOpis.Location = new Point(8, 115);
            this.m_lblOpis.Name = "m_lblOpis";
            this.m_lblOpis.Text = "Opis sytuacji kryzysowej:";
            this.m_tbOpis.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_tbOpis.Location = new Point(5, 132);
            this.m_tbOpis.Multiline = true;
            this.m_tbOpis.Name = "m_tbOpis";
            this.m_tbOpis.ScrollBars = ScrollBars.Vertical;
            this.m_tbOpis.Size = new Size(740, 458);
            // 
            // Type7Page1_1Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.AddRange(new Control[] {
                this.m_gbRespondent, this.m_lblOpis, this.m_tbOpis });
            this.Name = "Type7Page1_1Control";
            this.Size = new Size(750, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
