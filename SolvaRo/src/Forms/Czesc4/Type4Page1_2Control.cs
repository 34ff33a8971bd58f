/*
 * Shows the earlier benefits, the income and per-person income of a type 4 interview model, and a
 * description of the situation update. Each write-only property creates one binder, which links
 * one text box to one field, and PageModified re-raises edits from any child control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxneRex.Models.Interview;
using IxneRex.Models.Interview.Type4;
using SolvaRo.Interfaces;
using SolvaRo.Tools;

namespace SolvaRo.Forms.Czesc4
{
    /// <summary>
    /// Benefit and income page of a type 4 interview, with the situation update.
    /// </summary>
    public class Type4Page1_2Control : UserControl, IInterviewPageControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label m_lblSwiadczenia;
        private TextBox m_tbSwiadczenia;
        private Label m_lblDochod;
        private TextBox m_tbDochod;
        private Label m_lblDochodNaOsobe;
        private TextBox m_tbDochodNaOsobe;
        private Label m_lblAktualizacja;
        private TextBox m_tbAktualizacja;

        public event EventHandler PageModified;

        public Type4Page1_2Control()
        {
            InitializeComponent();
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        public Control ViewControl { get { return this; } }

        /// <summary>
        /// Each of these three setters binds only its own field, so the model must be set through
        /// every one of them for all three boxes to be bound.
        /// </summary>
        public InterviewType4Model DotychczasoweSwiadczenia
        {
            set { new TextBoxBinder<InterviewType4Model>(m_tbSwiadczenia, value, o => o.DotychczasoweSwiadczenia); }
        }

        public InterviewType4Model WysokoscDochodu
        {
            set { new TextBoxBinder<InterviewType4Model>(m_tbDochod, value, o => o.WysokoscDochodu); }
        }

        public InterviewType4Model WysokoscDochoduNaOsobe
        {
            set { new TextBoxBinder<InterviewType4Model>(m_tbDochodNaOsobe, value, o => o.WysokoscDochoduNaOsobe); }
        }

        public AktualizacjaSytuacji AktualizacjaSytuacji
        {
            set { new TextBoxBinder<AktualizacjaSytuacji>(m_tbAktualizacja, value, o => o.Opis); }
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
        /// The two income boxes are single-line and fixed in size. The update box is anchored on
        /// every side and fills the rest of the height: 319 + 271 = 590.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblSwiadczenia = new Label();
            this.m_tbSwiadczenia = new TextBox();
            this.m_lblDochod = new Label();
            this.m_tbDochod = new TextBox();
            this.m_lblDochodNaOsobe = new Label();
            this.m_tbDochodNaOsobe = new TextBox();
            this.m_lblAktualizacja = new Label();
            this.m_tbAktualizacja = new TextBox();
            this.SuspendLayout();
            // 
            // m_lblSwiadczenia
            // 
            this.m_lblSwiadczenia.AutoSize = true;
            this.m_lblSwiadczenia.Location = new Point(8, 10);
            this.m_lblSwiadczenia.Name = "m_lblSwiadczenia";
            this.m_lblSwiadczenia.Text = "Dotychczasowe świadczenia:";
            this.m_tbSwiadczenia.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_tbSwiadczenia.Location = new Point(5, 27);
            this.m_tbSwiadczenia.Multiline = true;
            this.m_tbSwiadczenia.Name = "m_tbSwiadczenia";
            this.m_tbSwiadczenia.ScrollBars = ScrollBars.Vertical;
            this.m_tbSwiadczenia.Size = new Size(740, 200);
            // 
            // m_lblDochod
            // 
            this.m_lblDochod.AutoSize = true;
            this.m_lblDochod.Location = new Point(8, 244);
            this.m_lblDochod.Name = "m_lblDochod";
            this.m_lblDochod.Text = "Wysokość dochodu:";
            this.m_tbDochod.Location = new Point(250, 240);
            this.m_tbDochod.Name = "m_tbDochod";
            this.m_tbDochod.Size = new Size(200, 20);
            // 
            // m_lblDochodNaOsobe
            // 
            this.m_lblDochodNaOsobe.AutoSize = true;
            this.m_lblDochodNaOsobe.Location = new Point(8, 272);
            this.m_lblDochodNaOsobe.Name = "m_lblDochodNaOsobe";
            this.m_lblDochodNaOsobe.Text = "Wysokość dochodu na osobę:";
            this.m_tbDochodNaOsobe.Location = new Point(250, 268);
            this.m_tbDochodNaOsobe.Name = "m_tbDochodNaOsobe";
            this.m_tbDochodNaOsobe.Size = new Size(200, 20);
            // 
            // m_lblAktualizacja
            // 
            this.m_lblAktualizacja.AutoSize = true;
            this.m_lblAktualizacja.Location = new Point(8, 302);
            this.m_lblAktualizacja.Name = "m_lblAktualizacja";
            this.m_lblAktualizacja.Text = "Aktualizacja sytuacji:";
            this.m_tbAktualizacja.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_tbAktualizacja.Location = new Point(5, 319);
            this.m_tbAktualizacja.Multiline = true;
            this.m_tbAktualizacja.Name = "m_tbAktualizacja";
            this.m_tbAktualizacja.ScrollBars = ScrollBars.Vertical;
            this.m_tbAktualizacja.Size = new Size(740, 271);
            // 
            // Type4Page1_2Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.AddRange(new Control[] {
                this.m_lblSwiadczenia, this.m_tbSwiadczenia, this.m_lblDochod, this.m_tbDochod,
                this.m_lblDochodNaOsobe, this.m_tbDochodNaOsobe, this.m_lblAktualizacja, this.m_tbAktualizacja });
            this.Name = "Type4Page1_2Control";
            this.Size = new Size(750, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
