/*
 * Edits the Miasto of a caller's Adres: the constructor copies it into the text box, and only the
 * OK button's handler writes the text back to that same object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelvaRia.Models.Interview;

namespace SolvaRo.Forms.Common
{
    /// <summary>
    /// Dialog editing a person's address; the address is changed only when OK is pressed.
    /// </summary>
    public class AdresForm : Form
    {
        private Adres m_oAdres;

        private System.ComponentModel.IContainer components = null;
        private Label m_lblMiejscowosc;
        private TextBox m_tbMiejscowosc;
        private Button m_btOK;
        private Button m_btAnuluj;

        /// <summary>
        /// oAdres must not be null; the reference itself is kept, so OK changes the caller's
        /// object.
        /// </summary>
        public AdresForm(Adres oAdres)
        {
            InitializeComponent();
            m_oAdres = oAdres;
            m_tbMiejscowosc.Text = oAdres.Miasto;
        }

        /// <summary>
        /// Cancel, Escape and the title-bar close have no handler, so Miasto keeps its old value.
        /// </summary>
        private void m_btOK_Click(object sender, EventArgs e)
        {
            m_oAdres.Miasto = m_tbMiejscowosc.Text;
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
            this.m_lblMiejscowosc = new Label();
            this.m_tbMiejscowosc = new TextBox();
            this.m_btOK = new Button();
            this.m_btAnuluj = new Button();
            this.SuspendLayout();
            // 
            // m_lblMiejscowosc
            // 
            this.m_lblMiejscowosc.AutoSize = true;
            this.m_lblMiejscowosc.Location = new Point(12, 15);
            this.m_lblMiejscowosc.Name = "m_lblMiejscowosc";
            this.m_lblMiejscowosc.Text = "Miejscowość:";
            // 
            // m_tbMiejscowosc
            // 
            this.m_tbMiejscowosc.Location = new Point(100, 12);
            this.m_tbMiejscowosc.Name = "m_tbMiejscowosc";
            this.m_tbMiejscowosc.Size = new Size(220, 20);
            // 
            // m_btOK
            // 
            this.m_btOK.DialogResult = DialogResult.OK;
            this.m_btOK.Location = new Point(164, 48);
            this.m_btOK.Name = "m_btOK";
            this.m_btOK.Size = new Size(75, 25);
            this.m_btOK.Text = "OK";
            this.m_btOK.Click += new EventHandler(this.m_btOK_Click);
            // 
            // m_btAnuluj
            // 
            this.m_btAnuluj.DialogResult = DialogResult.Cancel;
            this.m_btAnuluj.Location = new Point(245, 48);
            this.m_btAnuluj.Name = "m_btAnuluj";
            this.m_btAnuluj.Size = new Size(75, 25);
            this.m_btAnuluj.Text = "Anuluj";
            // 
            // AdresForm
            // 
            this.AcceptButton = this.m_btOK;
            this.CancelButton = this.m_btAnuluj;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(334, 85);
            this.Controls.Add(this.m_lblMiejscowosc);
            this.Controls.Add(this.m_tbMiejscowosc);
            this.Controls.Add(this.m_btOK);
            this.Controls.Add(this.m_btAnuluj);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdresForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Adres zamieszkania";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
