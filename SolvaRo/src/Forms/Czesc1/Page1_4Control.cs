/*
 * Binds the text about the spouse and relatives, the expenses amount and the alimony description
 * to their model objects through TextBoxBinder. The total income box is read-only. It is filled
 * from DochodWydatki.DochodKwota when that object is set and refilled by dochodWydatki_Changed on
 * each Changed event. m_oDochodWydatki keeps the object so the handler can read it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxneRex.Models.Interview;
using IxneRex.Models.Interview.Type1.Type1Tab1;
using SolvaRo.Interfaces;
using SolvaRo.Tools;

namespace SolvaRo.Forms.Czesc1
{
    /// <summary>
    /// Spouse and relatives outside the household, the household's income and expenses, alimony.
    /// </summary>
    public class Page1_4Control : UserControl, IInterviewPageControl
    {
        /// <summary>
        /// Set by the DochodWydatki setter and read by dochodWydatki_Changed.
        /// </summary>
        private DochodWydatki m_oDochodWydatki;

        private System.ComponentModel.IContainer components = null;
        private Label m_lblDaneMalzonka;
        private TextBox m_tbDaneMalzonka;
        private GroupBox m_gbDochodWydatki;
        private Label m_lblDochodKwota;
        private TextBox m_tbDochodKwota;
        private Label m_lblWydatkiKwota;
        private TextBox m_tbWydatkiKwota;
        private Label m_lblAlimenty;
        private TextBox m_tbAlimenty;

        public event EventHandler PageModified;

        public Page1_4Control()
        {
            InitializeComponent();
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        public Control ViewControl { get { return this; } }

        public InterviewType1Model DaneMalzonkaWstepnychZstepnych
        {
            set { new TextBoxBinder<InterviewType1Model>(m_tbDaneMalzonka, value, o => o.DaneMalzonkaWstepnychZstepnych); }
        }

        /// <summary>
        /// The income total is computed by the model from the members' incomes, so it is only shown
        /// and refreshed whenever the model reports a change.
        /// </summary>
        public DochodWydatki DochodWydatki
        {
            set
            {
                m_oDochodWydatki = value;
                // Copied once here so the box shows the current total even before any change is
                // reported.
                m_tbDochodKwota.Text = value.DochodKwota;
                value.Changed += new EventHandler(dochodWydatki_Changed);
                new TextBoxBinder<DochodWydatki>(m_tbWydatkiKwota, value, o => o.WydatkiKwota);
            }
        }

        public Alimenty Alimenty { set { new TextBoxBinder<Alimenty>(m_tbAlimenty, value, o => o.Opis); } }

        /// <summary>
        /// Copies the total on every Changed event, whatever property changed, since the box has no
        /// binder of its own.
        /// </summary>
        private void dochodWydatki_Changed(object sender, EventArgs e)
        {
            m_tbDochodKwota.Text = m_oDochodWydatki.DochodKwota;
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
        /// m_tbDochodKwota is ReadOnly, so the user cannot type a total that the model would
        /// overwrite.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblDaneMalzonka = new Label();
            this.m_tbDaneMalzonka = new TextBox();
            this.m_gbDochodWydatki = new GroupBox();
            this.m_lblDochodKwota = new Label();
            this.m_tbDochodKwota = new TextBox();
            this.m_lblWydatkiKwota = new Label();
            this.m_tbWydatkiKwota = new TextBox();
            this.m_lblAlimenty = new Label();
            this.m_tbAlimenty = new TextBox();
            this.m_gbDochodWydatki.SuspendLayout();
            this.SuspendLayout();
            this.m_lblDaneMalzonka.AutoSize = true;
            this.m_lblDaneMalzonka.Location = new Point(5, 8);
            this.m_lblDaneMalzonka.Name = "m_lblDaneMalzonka";
            this.m_lblDaneMalzonka.Text = "Dane małżonka, wstępnych i zstępnych niepozostających we wspólnym gospodarstwie domowym:";
            this.m_tbDaneMalzonka.Location = new Point(5, 26);
            this.m_tbDaneMalzonka.Multiline = true;
            this.m_tbDaneMalzonka.Name = "m_tbDaneMalzonka";
            this.m_tbDaneMalzonka.ScrollBars = ScrollBars.Vertical;
            this.m_tbDaneMalzonka.Size = new Size(740, 200);
            // 
            // m_gbDochodWydatki
            // 
            this.m_gbDochodWydatki.Controls.AddRange(new Control[] { this.m_lblDochodKwota, this.m_tbDochodKwota, this.m_lblWydatkiKwota, this.m_tbWydatkiKwota });
            this.m_gbDochodWydatki.Location = new Point(5, 235);
            this.m_gbDochodWydatki.Name = "m_gbDochodWydatki";
            this.m_gbDochodWydatki.Size = new Size(740, 50);
            this.m_gbDochodWydatki.Text = "Dochody i wydatki rodziny";
            this.m_lblDochodKwota.AutoSize = true;
            this.m_lblDochodKwota.Location = new Point(8, 22);
            this.m_lblDochodKwota.Name = "m_lblDochodKwota";
            this.m_lblDochodKwota.Text = "Łączny dochód [zł]:";
            this.m_tbDochodKwota.Location = new Point(140, 19);
            this.m_tbDochodKwota.Name = "m_tbDochodKwota";
            this.m_tbDochodKwota.ReadOnly = true;
            this.m_tbDochodKwota.Size = new Size(120, 20);
            this.m_tbDochodKwota.TextAlign = HorizontalAlignment.Right;
            this.m_lblWydatkiKwota.AutoSize = true;
            this.m_lblWydatkiKwota.Location = new Point(300, 22);
            this.m_lblWydatkiKwota.Name = "m_lblWydatkiKwota";
            this.m_lblWydatkiKwota.Text = "Wydatki [zł]:";
            this.m_tbWydatkiKwota.Location = new Point(400, 19);
            this.m_tbWydatkiKwota.Name = "m_tbWydatkiKwota";
            this.m_tbWydatkiKwota.Size = new Size(120, 20);
            this.m_tbWydatkiKwota.TextAlign = HorizontalAlignment.Right;
            this.m_lblAlimenty.AutoSize = true;
            this.m_lblAlimenty.Location = new Point(5, 295);
            this.m_lblAlimenty.Name = "m_lblAlimenty";
            this.m_lblAlimenty.Text = "Alimenty:";
            this.m_tbAlimenty.Location = new Point(5, 313);
            this.m_tbAlimenty.Multiline = true;
            this.m_tbAlimenty.Name = "m_tbAlimenty";
            this.m_tbAlimenty.ScrollBars = ScrollBars.Vertical;
            this.m_tbAlimenty.Size = new Size(740, 200);
            // 
            // Page1_4Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.AddRange(new Control[] { this.m_lblDaneMalzonka, this.m_tbDaneMalzonka, this.m_gbDochodWydatki, this.m_lblAlimenty, this.m_tbAlimenty });
            this.Name = "Page1_4Control";
            this.Size = new Size(750, 600);
            this.m_gbDochodWydatki.ResumeLayout(false);
            this.m_gbDochodWydatki.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
