/*
 * Shows the social worker's conclusions above a place-and-date row. The single setter binds the
 * text to the object it receives and binds place and date to that object's MiejscowoscData, and
 * PageModified re-raises edits made in the child controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxneRex.Models.Interview.Common;
using TelvaRia.Models.Interview;
using SolvaRo.Interfaces;
using SolvaRo.Tools;

namespace SolvaRo.Forms.Czesc3
{
    /// <summary>
    /// Second page of a type 3 interview: conclusions, place and date.
    /// </summary>
    public class Type3Page2_1Control : UserControl, IInterviewPageControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label m_lblWnioski;
        private TextBox m_tbWnioski;
        private Label m_lblMiejscowosc;
        private TextBox m_tbMiejscowosc;
        private Label m_lblData;
        private DateTimePicker m_dtpData;

        public event EventHandler PageModified;

        public Type3Page2_1Control()
        {
            InitializeComponent();
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        public Control ViewControl { get { return this; } }

        public AktualizacjaWywiadu AktualizacjaWywiadu
        {
            set
            {
                new TextBoxBinder<AktualizacjaWywiadu>(m_tbWnioski, value, o => o.Wnioski);
                // value must not be null, because MiejscowoscData is read from it to bind place
                // and date.
                new TextBoxBinder<MiejscowoscData>(m_tbMiejscowosc, value.MiejscowoscData, o => o.Miejscowosc);
                new DateTimePickerBinder<MiejscowoscData>(m_dtpData, value.MiejscowoscData, o => o.Data);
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
        /// The conclusions box runs from y 27 to 544 and grows with the page on every side. Place
        /// and date are anchored bottom-left, so they stay 16 pixels below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblWnioski = new Label();
            this.m_tbWnioski = new TextBox();
            this.m_lblMiejscowosc = new Label();
            this.m_tbMiejscowosc = new TextBox();
            this.m_lblData = new Label();
            this.m_dtpData = new DateTimePicker();
            this.SuspendLayout();
            // 
            // m_lblWnioski
            // 
            this.m_lblWnioski.AutoSize = true;
            this.m_lblWnioski.Location = new Point(8, 10);
            this.m_lblWnioski.Name = "m_lblWnioski";
            this.m_lblWnioski.Text = "Wnioski pracownika socjalnego:";
            this.m_tbWnioski.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_tbWnioski.Location = new Point(5, 27);
            this.m_tbWnioski.Multiline = true;
            this.m_tbWnioski.Name = "m_tbWnioski";
            this.m_tbWnioski.ScrollBars = ScrollBars.Vertical;
            this.m_tbWnioski.Size = new Size(740, 517);
            // 
            // m_lblMiejscowosc, m_tbMiejscowosc, m_lblData, m_dtpData
            // 
            this.m_lblMiejscowosc.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_lblMiejscowosc.AutoSize = true;
            this.m_lblMiejscowosc.Location = new Point(8, 564);
            this.m_lblMiejscowosc.Name = "m_lblMiejscowosc";
            this.m_lblMiejscowosc.Text = "Miejscowość:";
            this.m_tbMiejscowosc.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_tbMiejscowosc.Location = new Point(100, 560);
            this.m_tbMiejscowosc.Name = "m_tbMiejscowosc";
            this.m_tbMiejscowosc.Size = new Size(250, 20);
            this.m_lblData.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_lblData.AutoSize = true;
            this.m_lblData.Location = new Point(370, 564);
            this.m_lblData.Name = "m_lblData";
            this.m_lblData.Text = "Data:";
            this.m_dtpData.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_dtpData.Format = DateTimePickerFormat.Short;
            this.m_dtpData.Location = new Point(410, 560);
            this.m_dtpData.Name = "m_dtpData";
            this.m_dtpData.Size = new Size(110, 20);
            // 
            // Type3Page2_1Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.AddRange(new Control[] {
                this.m_lblWnioski, this.m_tbWnioski, this.m_lblMiejscowosc, this.m_tbMiejscowosc, this.m_lblData,
                this.m_dtpData });
            this.Name = "Type3Page2_1Control";
            this.Size = new Size(750, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
