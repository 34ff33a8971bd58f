/*
 * Start screen with one button per entry of ChooseNewInterviewType.InterviewTypes, each built in
 * InitializeComponent with the entry's eType in Tag. A click stores that value in InterviewType
 * and then raises InterviewChoosen, so subscribers read the chosen type from the property inside
 * their handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxneRex.View;
using SolvaRo.Interfaces;

namespace SolvaRo.Forms
{
    /// <summary>
    /// Start screen with one button per interview type; a click starts a new interview of it.
    /// </summary>
    public class DefaultViewControl : UserControl, IDefaultViewControl
    {
        private System.ComponentModel.IContainer components = null;
        private Panel m_pnCenter;
        private Label m_lbTitle;
        private FlowLayoutPanel m_flpTypes;

        public event EventHandler InterviewChoosen;

        public NewInterviewType InterviewType { get; private set; }

        public Control ViewControl { get { return this; } }

        public DefaultViewControl()
        {
            InitializeComponent();
        }

        private void type_Click(object sender, EventArgs e)
        {
            // Unboxing requires each Tag to hold a NewInterviewType. The property is set before
            // the event fires.
            InterviewType = (NewInterviewType)((Button)sender).Tag;
            InterviewChoosen?.Invoke(this, EventArgs.Empty);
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
            this.m_pnCenter = new Panel();
            this.m_lbTitle = new Label();
            this.m_flpTypes = new FlowLayoutPanel();
            this.m_pnCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnCenter
            // 
            this.m_pnCenter.Anchor = AnchorStyles.None;
            this.m_pnCenter.Controls.Add(this.m_flpTypes);
            this.m_pnCenter.Controls.Add(this.m_lbTitle);
            this.m_pnCenter.Location = new Point(200, 150);
            this.m_pnCenter.Name = "m_pnCenter";
            this.m_pnCenter.Size = new Size(300, 300);
            // 
            // m_lbTitle
            // 
            this.m_lbTitle.Dock = DockStyle.Top;
            this.m_lbTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.m_lbTitle.Name = "m_lbTitle";
            this.m_lbTitle.Size = new Size(300, 40);
            this.m_lbTitle.Text = "Nowy wywiad";
            this.m_lbTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // m_flpTypes
            // 
            this.m_flpTypes.Dock = DockStyle.Fill;
            this.m_flpTypes.FlowDirection = FlowDirection.TopDown;
            this.m_flpTypes.Name = "m_flpTypes";
            this.m_flpTypes.Padding = new Padding(20, 0, 0, 0);
            foreach (var oType in ChooseNewInterviewType.InterviewTypes)
            {
                Button oButton = new Button();
                oButton.Font = new Font("Microsoft Sans Serif", 10F);
                oButton.Margin = new Padding(3, 3, 3, 12);
                oButton.Name = "m_bt" + oType.eType;
                oButton.Size = new Size(250, 36);
                oButton.Tag = oType.eType;
                oButton.Text = oType.strName;
                oButton.UseVisualStyleBackColor = true;
                oButton.Click += new EventHandler(this.type_Click);
                this.m_flpTypes.Controls.Add(oButton);
            }
            // 
            // DefaultViewControl
            // 
            this.Controls.Add(this.m_pnCenter);
            this.Name = "DefaultViewControl";
            this.Size = new Size(700, 600);
            this.m_pnCenter.ResumeLayout(false);
            this.m_pnCenter.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
