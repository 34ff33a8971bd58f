/*
 * Single-field page: a multiline text box fills the control and is bound to the Straty property of
 * the assigned SytuacjaKryzysowa. Changes reported through PageModifiedHelper.Hook come out as
 * PageModified, with this page as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxneRex.Models.Interview.Type7;
using SolvaRo.Interfaces;
using SolvaRo.Tools;

namespace SolvaRo.Forms.Czesc7
{
    /// <summary>
    /// Second page of a type 7 interview: losses caused by the crisis.
    /// </summary>
    public class Type7Page2_1Control : UserControl, IInterviewPageControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label m_lblStraty;
        private TextBox m_tbStraty;

        public event EventHandler PageModified;

        public Type7Page2_1Control()
        {
            InitializeComponent();
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        public Control ViewControl { get { return this; } }

        public SytuacjaKryzysowa SytuacjaKryzysowa
        {
            // Type7Page1_1Control and Type7Page3_1Control also take a SytuacjaKryzysowa, and this
            // page binds only its Straty property.
            set { new TextBoxBinder<SytuacjaKryzysowa>(m_tbStraty, value, o => o.Straty); }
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
            this.m_lblStraty = new Label();
            this.m_tbStraty = new TextBox();
            this.SuspendLayout();
            // 
            // m_lblStraty
            // 
            this.m_lblStraty.AutoSize = true;
            this.m_lblStraty.Location = new Point(8, 10);
            this.m_lblStraty.Name = "m_lblStraty";
            this.m_lblStraty.Text = "Straty poniesione w wyniku sytuacji kryzysowej:";
            this.m_tbStraty.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_tbStraty.Location = new Point(5, 27);
            this.m_tbStraty.Multiline = true;
            this.m_tbStraty.Name = "m_tbStraty";
            this.m_tbStraty.ScrollBars = ScrollBars.Vertical;
            this.m_tbStraty.Size = new Size(740, 563);
            // 
            // Type7Page2_1Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.AddRange(new Control[] {
                this.m_lblStraty, this.m_tbStraty });
            this.Name = "Type7Page2_1Control";
            this.Size = new Size(750, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
