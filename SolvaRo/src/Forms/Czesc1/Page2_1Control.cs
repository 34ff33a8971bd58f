/*
 * Edits the housing description, the dwelling description and a checklist of installations. The
 * two text boxes are bound to their model objects through TextBoxBinder. The checklist is bound to
 * a list of WartoscListy through CheckedListItemBinder. Changes are re-raised as PageModified
 * through PageModifiedHelper.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IxneRex.Models.Interview.Helpers;
using IxneRex.Models.Interview.Type1.Type1Tab1;
using SolvaRo.Interfaces;
using SolvaRo.Tools;

namespace SolvaRo.Forms.Czesc1
{
    /// <summary>
    /// Housing situation: its description, the dwelling and its installations.
    /// </summary>
    public class Page2_1Control : UserControl, IInterviewPageControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label m_lblSytuacjaMieszkaniowa;
        private TextBox m_tbSytuacjaMieszkaniowa;
        private Label m_lblMieszkanie;
        private TextBox m_tbMieszkanie;
        private Label m_lblInstalacje;
        private CheckedListBox m_clbInstalacje;

        public event EventHandler PageModified;

        public Page2_1Control()
        {
            InitializeComponent();
            // Filled in the constructor, so the items are in place before any Instalacje value is
            // bound.
            m_clbInstalacje.Items.AddRange(Var.Instalacje.ToArray());
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        public Control ViewControl { get { return this; } }

        public SytuacjaMieszkaniowa SytuacjaMieszkaniowa { set { new TextBoxBinder<SytuacjaMieszkaniowa>(m_tbSytuacjaMieszkaniowa, value, o => o.Opis); } }

        public Mieszkanie Mieszkanie { set { new TextBoxBinder<Mieszkanie>(m_tbMieszkanie, value, o => o.Opis); } }

        /// <summary>
        /// Each assignment creates a new binder over the same checklist.
        /// </summary>
        public List<WartoscListy> Instalacje { set { new CheckedListItemBinder(m_clbInstalacje, value); } }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The checklist shows several columns, each 240 px wide, inside a 740 px box.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblSytuacjaMieszkaniowa = new Label();
            this.m_tbSytuacjaMieszkaniowa = new TextBox();
            this.m_lblMieszkanie = new Label();
            this.m_tbMieszkanie = new TextBox();
            this.m_lblInstalacje = new Label();
            this.m_clbInstalacje = new CheckedListBox();
            this.SuspendLayout();
            this.m_lblSytuacjaMieszkaniowa.AutoSize = true;
            this.m_lblSytuacjaMieszkaniowa.Location = new Point(5, 8);
            this.m_lblSytuacjaMieszkaniowa.Name = "m_lblSytuacjaMieszkaniowa";
            this.m_lblSytuacjaMieszkaniowa.Text = "Sytuacja mieszkaniowa:";
            this.m_tbSytuacjaMieszkaniowa.Location = new Point(5, 26);
            this.m_tbSytuacjaMieszkaniowa.Multiline = true;
            this.m_tbSytuacjaMieszkaniowa.Name = "m_tbSytuacjaMieszkaniowa";
            this.m_tbSytuacjaMieszkaniowa.ScrollBars = ScrollBars.Vertical;
            this.m_tbSytuacjaMieszkaniowa.Size = new Size(740, 190);
            this.m_lblMieszkanie.AutoSize = true;
            this.m_lblMieszkanie.Location = new Point(5, 226);
            this.m_lblMieszkanie.Name = "m_lblMieszkanie";
            this.m_lblMieszkanie.Text = "Mieszkanie (liczba izb, stan techniczny, wyposażenie):";
            this.m_tbMieszkanie.Location = new Point(5, 244);
            this.m_tbMieszkanie.Multiline = true;
            this.m_tbMieszkanie.Name = "m_tbMieszkanie";
            this.m_tbMieszkanie.ScrollBars = ScrollBars.Vertical;
            this.m_tbMieszkanie.Size = new Size(740, 190);
            this.m_lblInstalacje.AutoSize = true;
            this.m_lblInstalacje.Location = new Point(5, 444);
            this.m_lblInstalacje.Name = "m_lblInstalacje";
            this.m_lblInstalacje.Text = "Instalacje:";
            this.m_clbInstalacje.CheckOnClick = true;
            this.m_clbInstalacje.ColumnWidth = 240;
            this.m_clbInstalacje.Location = new Point(5, 462);
            this.m_clbInstalacje.MultiColumn = true;
            this.m_clbInstalacje.Name = "m_clbInstalacje";
            this.m_clbInstalacje.Size = new Size(740, 64);
            // 
            // Page2_1Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.AddRange(new Control[] { this.m_lblSytuacjaMieszkaniowa, this.m_tbSytuacjaMieszkaniowa, this.m_lblMieszkanie,
                this.m_tbMieszkanie, this.m_lblInstalacje, this.m_clbInstalacje });
            this.Name = "Page2_1Control";
            this.Size = new Size(750, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
