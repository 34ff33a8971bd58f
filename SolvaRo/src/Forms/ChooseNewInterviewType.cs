/*
 * InitializeComponent builds one radio button per InterviewTypes entry, tagged with its
 * NewInterviewType and checked if it equals InterviewType. Checking a radio updates InterviewType;
 * OK and Cancel set the dialog result and raise CloseDialog through the base class.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolvaRo.Interfaces;

namespace SolvaRo.Forms
{
    /// <summary>
    /// Dialog that picks the type of a new interview; the first type is chosen at the start.
    /// </summary>
    public class ChooseNewInterviewType : BeldevexDialogForm, IChooseNewInterviewType
    {
        /// <summary>
        /// Types a new interview can have, with the names the interview types display.
        /// </summary>
        internal static readonly (NewInterviewType eType, string strName)[] InterviewTypes =
        {
            (NewInterviewType.Type1, "Część pierwsza"),
            (NewInterviewType.Type2, "Część druga"),
            (NewInterviewType.Type3, "Część trzecia"),
            (NewInterviewType.Type4, "Część czwarta"),
            (NewInterviewType.Type7, "Część siódma"),
        };

        private System.ComponentModel.IContainer components = null;
        private Label m_lbTitle;
        private FlowLayoutPanel m_flpTypes;
        private Button m_btOk;
        private Button m_btCancel;

        /// <summary>
        /// Starts as Type1; the initializer runs before the constructor body, so
        /// InitializeComponent checks the Type1 radio.
        /// </summary>
        public NewInterviewType InterviewType { get; private set; } = NewInterviewType.Type1;

        public ChooseNewInterviewType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both the radio losing the check and the one gaining it raise this, so only the checked
        /// one updates InterviewType; Tag must hold a NewInterviewType.
        /// </summary>
        private void type_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton oRadio = (RadioButton)sender;
            if (oRadio.Checked)
                InterviewType = (NewInterviewType)oRadio.Tag;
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
            this.m_lbTitle = new Label();
            this.m_flpTypes = new FlowLayoutPanel();
            this.m_btOk = new Button();
            this.m_btCancel = new Button();
            this.SuspendLayout();
            // 
            // m_lbTitle
            // 
            this.m_lbTitle.AutoSize = true;
            this.m_lbTitle.Location = new Point(12, 12);
            this.m_lbTitle.Name = "m_lbTitle";
            this.m_lbTitle.Text = "Wybierz rodzaj nowego wywiadu:";
            // 
            // m_flpTypes
            // 
            this.m_flpTypes.FlowDirection = FlowDirection.TopDown;
            this.m_flpTypes.Location = new Point(20, 35);
            this.m_flpTypes.Name = "m_flpTypes";
            this.m_flpTypes.Size = new Size(200, 130);
            foreach (var oType in InterviewTypes)
            {
                RadioButton oRadio = new RadioButton();
                oRadio.Checked = oType.eType == this.InterviewType;
                oRadio.Name = "m_rb" + oType.eType;
                oRadio.Size = new Size(190, 20);
                oRadio.Tag = oType.eType;
                oRadio.Text = oType.strName;
                oRadio.CheckedChanged += new EventHandler(this.type_CheckedChanged);
                this.m_flpTypes.Controls.Add(oRadio);
            }
            // 
            // m_btOk
            // 
            this.m_btOk.DialogResult = DialogResult.OK;
            this.m_btOk.Location = new Point(97, 175);
            this.m_btOk.Name = "m_btOk";
            this.m_btOk.Size = new Size(75, 25);
            this.m_btOk.Text = "OK";
            this.m_btOk.UseVisualStyleBackColor = true;
            this.m_btOk.Click += new EventHandler(this.closeDialog_Click);
            // 
            // m_btCancel
            // 
            this.m_btCancel.DialogResult = DialogResult.Cancel;
            this.m_btCancel.Location = new Point(178, 175);
            this.m_btCancel.Name = "m_btCancel";
            this.m_btCancel.Size = new Size(75, 25);
            this.m_btCancel.Text = "Anuluj";
            this.m_btCancel.UseVisualStyleBackColor = true;
            this.m_btCancel.Click += new EventHandler(this.closeDialog_Click);
            // 
            // ChooseNewInterviewType
            // 
            this.AcceptButton = this.m_btOk;
            this.CancelButton = this.m_btCancel;
            this.ClientSize = new Size(265, 212);
            this.Controls.Add(this.m_lbTitle);
            this.Controls.Add(this.m_flpTypes);
            this.Controls.Add(this.m_btOk);
            this.Controls.Add(this.m_btCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseNewInterviewType";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Nowy wywiad";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
