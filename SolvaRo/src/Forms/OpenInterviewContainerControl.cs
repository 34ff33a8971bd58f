/*
 * Shows interview records in a details list view, with a substring filter above it and a row of
 * action buttons below. A host passes records through Interviews, which stores the sequence and
 * fills one row per record. Each later change of the filter text clears the rows and rebuilds them
 * from that stored sequence. A click on a column header installs a comparer that sorts rows on
 * that column's subitem text. Button clicks, a double click and the Enter key only raise events
 * with this control as sender, leaving the work to the host. Row building reads which optional
 * columns are present at that moment, so column setters should run before rows are added.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TelvaRia.Interfaces;
using SolvaRo.Interfaces;

namespace SolvaRo.Forms
{
    public class OpenInterviewContainerControl : UserControl, IOpenInterviewContainerControl, ISolvaRo
    {
        /// <summary>
        /// Sort direction multiplier: 1 sorts ascending, -1 sorts descending. It is kept when the
        /// user switches to another column.
        /// </summary>
        private int m_nSortMode = 1;
        /// <summary>
        /// Index of the last clicked column. It starts at -1, so the first click on any column
        /// never flips the direction.
        /// </summary>
        private int m_nColumnNr = -1;
        /// <summary>
        /// Holds the last sequence given to Interviews. The filter enumerates it again on every
        /// text change, so a lazy query passed in is re-run each time.
        /// </summary>
        private IEnumerable<IWywiadMainModel> interviews;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Button m_btChoose;
        private Button m_btCancel;
        private Button btn_Clear;
        private TextBox textBox1;
        /// <summary>
        /// Each row's Tag holds its IWywiadMainModel, and SelectedInteviews reads it back from
        /// there. The column order set in InitializeComponent is the order AddInterviewToList fills
        /// subitems.
        /// </summary>
        private ListView m_lvInterviews;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader m_oZmieniony;
        private ColumnHeader m_oMiejscowosc;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label1;
        private Button m_oRestoreButton;
        /// <summary>
        /// The RestoreInterviewVisible setter removes this header and puts it back. Rows get a
        /// send-date subitem only while the header is in the list.
        /// </summary>
        private ColumnHeader m_oSendDate;
        private ColumnHeader m_oCreator;
        private Button m_oShowSignatureButton;
        private Button m_oResetSignatureButton;
        private Button m_oRemoveButton;
        private ColumnHeader m_oPodpis;

        public event EventHandler SelectionChanged;
        public event EventHandler ChooseClicked;
        public event EventHandler CancelClicked;
        public event EventHandler RestoreClicked;
        public event EventHandler ShowSignatureClicked;
        public event EventHandler ResetSignatureClicked;
        public event EventHandler RemoveClicked;

        public bool RestoreInterviewVisible
        {
            set
            {
                // Columns change only when the visibility really changes, so the send-date column
                // is never removed twice or added a second time; it comes back after the signed one.
                if (value != m_oRestoreButton.Visible)
                    if (!value)
                        m_lvInterviews.Columns.Remove(m_oSendDate);
                    else
                        m_lvInterviews.Columns.Insert(m_oPodpis.Index + 1, m_oSendDate);
                m_oRestoreButton.Visible = value;
            }
        }
        public bool ShowSignatureButtonVisible { set { m_oShowSignatureButton.Visible = value; } }

        public bool InterviewCreatorColumnVisible
        {
            set
            {
                // This only removes the column. AddInterviewToList adds the login only while the
                // column is present, so set this before Interviews to keep rows and headers in
                // step.
                if (!value)
                    m_lvInterviews.Columns.Remove(m_oCreator);
            }
        }

        public bool RestoreInterviewEnabled
        {
            set
            {
                m_oRestoreButton.Enabled = value;
            }
        }

        public bool ResetSignatureEnabled
        {
            set
            {
                m_oResetSignatureButton.Enabled = value;
            }
        }

        public bool ResetSignatureVisible
        {
            get { return m_oResetSignatureButton.Visible; }
            set
            {
                m_oResetSignatureButton.Visible = value;
            }
        }

        public bool RemoveVisible
        {
            set { m_oRemoveButton.Visible = value; }
        }

        public bool RemoveEnabled
        {
            set
            {
                m_oRemoveButton.Enabled = value;
            }
        }

        public bool ShowSignatureButtonEnabled
        {
            set
            {
                m_oShowSignatureButton.Enabled = value;
            }
        }

        /// <summary>
        /// Refresh repaints at once, so the enabled or disabled look shows without waiting for the
        /// next paint.
        /// </summary>
        public bool ControlEnabled { set { this.Enabled = value; this.Refresh(); } }

        public string ChooseButtonText { set { m_btChoose.Text = value; } }

        /// <summary>
        /// Returns the control itself, so a host can place it on a form through the interface.
        /// </summary>
        public Control ViewControl { get { return this; } }

        public bool ChooseButtonEnabled { set { m_btChoose.Enabled = value; } }

        /// <summary>
        /// The sequence is kept for the filter. Entries without a respondent are never listed.
        /// BeginUpdate/EndUpdate hold the redraw until all rows are added.
        /// </summary>
        public IEnumerable<IWywiadMainModel> Interviews { set { interviews = value; m_lvInterviews.BeginUpdate(); m_lvInterviews.Items.Clear();
                // The current filter text is not applied here. The list shows every entry with a
                // respondent until the text next changes.
                foreach (IWywiadMainModel oInterview in value)
                {
                    if (oInterview.Respondent == null)
                        continue;
                    else
                        AddInterviewToList(oInterview);
                }
                m_lvInterviews.EndUpdate();
            }
        }

        public bool MultiSelect { set { m_lvInterviews.MultiSelect = value; } }

        public ICollection<IWywiadMainModel> SelectedInteviews
        {
            get
            {
                // A new list is built on each call, so callers may change it freely. An empty
                // selection gives an empty list.
                List<IWywiadMainModel> ret = new List<IWywiadMainModel>();
                foreach (ListViewItem oItem in m_lvInterviews.SelectedItems)
                {
                    ret.Add(oItem.Tag as IWywiadMainModel);
                }
                return ret;
            }
        }

        /// <summary>
        /// InitializeComponent creates every child control that the properties and handlers use.
        /// </summary>
        public OpenInterviewContainerControl()
        {
            InitializeComponent();

        }

        private void m_btCancel_Click_1(object sender, EventArgs e)
        {
            // All events of this control are raised with null EventArgs, so handlers must not read
            // e.
            if (this.CancelClicked != null) CancelClicked(this, null);
        }

        /// <summary>
        /// The Choose event is also raised by a double click and by Enter. The sender is always
        /// this control, so handlers cannot tell which of these raised it.
        /// </summary>
        private void m_btChoose_Click_1(object sender, EventArgs e)
        {
            if (this.ChooseClicked != null) ChooseClicked(this, null);
        }

        /// <summary>
        /// Subitems are added in header order (surname, first name, part, created, changed, city,
        /// signed, send date, creator). A sort on column n reads subitem n, so keep the two in
        /// step.
        /// </summary>
        private void AddInterviewToList(IWywiadMainModel oInterview)
        {
            // The item text counts as subitem 0. With all nine columns a row ends with nine
            // subitems; with both optional columns removed it has seven, and the indexes still
            // match the headers.
            ListViewItem oItem = m_lvInterviews.Items.Add(oInterview.Respondent.Nazwisko);
            oItem.Tag = oInterview;
            oItem.SubItems.Add(oInterview.Respondent.Imie);
            oItem.SubItems.Add(oInterview.CzescWywiadu.ToString());
            // These short date strings use the current culture, which is also what the comparer's
            // DateTime.TryParse reads. So the created and changed columns sort by date, not by
            // text.
            oItem.SubItems.Add(oInterview.Stworzony.ToShortDateString());
            oItem.SubItems.Add(oInterview.Modyfikacja.ToShortDateString());
            oItem.SubItems.Add(oInterview.Respondent.AdresZamieszkania.Miasto);
            // A null or empty Podpis shows "NIE". Any other value shows "TAK".
            if (string.IsNullOrEmpty(oInterview.Podpis))
                oItem.SubItems.Add("NIE");
            else
                oItem.SubItems.Add("TAK");
            // Rows get a send date only while its column exists, as with the login below.
            if (m_lvInterviews.Columns.Contains(m_oSendDate))
            {
                // When CzyWyslanyKubSkasowany is false the cell is empty. An empty text fails
                // TryParse, so such rows compare as strings, and in ascending order an empty cell
                // sorts before any date.
                if (oInterview.CzyWyslanyKubSkasowany)
                {
                    // The yyyy-MM-dd form makes text order match date order. For example, "2019-03-05"
                    // sorts before "2019-11-01".
                    oItem.SubItems.Add(oInterview.Wyslany.ToString("yyyy-MM-dd"));
                }
                else
                    oItem.SubItems.Add(String.Empty);
            }
            // Rows get a login only while the creator column exists. Otherwise the row is one
            // subitem shorter.
            if (m_lvInterviews.Columns.Contains(m_oCreator))
                oItem.SubItems.Add(oInterview.User.Login);

        }

        private void m_lvInterviews_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Forwards each selection change of the list; the host reads SelectedInteviews to see
            // the new selection.
            if (SelectionChanged != null) SelectionChanged(this, null);
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            m_lvInterviews.SuspendLayout();
            // Clearing the items drops the current selection on every keystroke. The sorter set by
            // a column click stays, so the rebuilt rows come back in the last sort order.
            m_lvInterviews.Items.Clear();
            // A non-empty text keeps the entries that match filter. An empty text lists every
            // entry that has a respondent, as the Interviews setter does.
            if (!(textBox1.Text.Equals(string.Empty)))
            {
                // filter itself rejects entries without a respondent, so both branches skip the
                // same entries.
                foreach (IWywiadMainModel interview in interviews.Where(filter))
                {
                    this.AddInterviewToList(interview);
                }
            }
            else
            {
                foreach (IWywiadMainModel interview in interviews)
                {
                    if (interview.Respondent == null)
                        continue;
                    this.AddInterviewToList(interview);
                }
            }
            m_lvInterviews.ResumeLayout();
        }

        private void m_lvInterviews_ColumnClick(object sender, ColumnClickEventArgs e)
        {

            if (e.Column == m_nColumnNr)
            {
                // A click on the same column reverses the direction. A click on a new column keeps
                // the current direction.
                m_nSortMode = m_nSortMode * (-1);

            }
            // For example, clicks on columns 2, 2 and then 4 sort ascending, then descending, then
            // descending again, because the last click only changes the column.
            m_nColumnNr = e.Column;
            // Assigning a sorter sorts the list at once. The sorter stays set for rows added
            // later.
            m_lvInterviews.ListViewItemSorter = new ListViewItemComparer(m_nSortMode,
                                                         e.Column);
        }

        private void btn_Clear_Click(object sender, EventArgs e)
        {
            // Emptying the text raises TextChanged, which lists every entry again. If the box is
            // already empty, no event fires and nothing is rebuilt.
            this.textBox1.Text = string.Empty;            
        }

        /// <summary>
        /// Used as the predicate for Where in textBox1_TextChanged. For example, "An" matches a
        /// first name "Anna", but "an" matches nothing in it.
        /// </summary>
        private bool filter(IWywiadMainModel oInterview)
        {
            if (oInterview.Respondent == null)
                return false;
            string strFilter = textBox1.Text;
            // The match is a case-sensitive substring test on surname, then first name, then city.
            // Null or empty fields never match.
            if (!(string.IsNullOrEmpty(oInterview.Respondent.Nazwisko)) && oInterview.Respondent.Nazwisko.Contains(strFilter))
            {
                return true;
            }
            else if (!(string.IsNullOrEmpty(oInterview.Respondent.Imie)) && oInterview.Respondent.Imie.Contains(strFilter))
            {
                return true;
            }
            else if (!(string.IsNullOrEmpty(oInterview.Respondent.AdresZamieszkania.Miasto)) && oInterview.Respondent.AdresZamieszkania.Miasto.Contains(strFilter))
            {
                return true;
            }
            return false;
        }

        private void m_oRestoreButton_Click(object sender, EventArgs e)
        {
            if (this.RestoreClicked != null) this.RestoreClicked(this, null);
        }

        private void m_lvInterviews_DoubleClick(object sender, EventArgs e)
        {
            // Unlike the Enter key handler, this does not check that a row is selected.
            if (this.ChooseClicked != null) ChooseClicked(this, null);
        }

        private void m_lvInterviews_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens a record only when at least one row is selected.
            if (e.KeyCode == Keys.Return && this.SelectedInteviews.Count > 0)
            {
                if (this.ChooseClicked != null) this.ChooseClicked(this, null);
            }
        }

        private void m_oShowSignatureButton_Click(object sender, EventArgs e)
        {
            if (this.ShowSignatureClicked != null) this.ShowSignatureClicked(this, null);
        }

        private void m_oResetSignatureButton_Click(object sender, EventArgs e)
        {
            if (this.ResetSignatureClicked != null)
                ResetSignatureClicked(this, null);
        }

        private void m_oRemoveButton_Click(object sender, EventArgs e)
        {
            if (this.RemoveClicked != null)
                this.RemoveClicked(this, null);
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true. The base call disposes the child
            // controls added to Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. An outer 3×4 table has 5-pixel side columns, a 50-pixel filter row,
        /// the list filling the middle row, a 39-pixel button row and a 5-pixel bottom strip. The
        /// six buttons sit in fixed 115-pixel cells right of a stretching spacer.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.m_oRemoveButton = new Button();
            this.m_oResetSignatureButton = new Button();
            this.m_btChoose = new Button();
            this.m_btCancel = new Button();
            this.m_oRestoreButton = new Button();
            this.m_oShowSignatureButton = new Button();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.label1 = new Label();
            this.btn_Clear = new Button();
            this.textBox1 = new TextBox();
            this.m_lvInterviews = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.m_oZmieniony = new ColumnHeader();
            this.m_oMiejscowosc = new ColumnHeader();
            this.m_oPodpis = new ColumnHeader();
            this.m_oSendDate = new ColumnHeader();
            this.m_oCreator = new ColumnHeader();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = SystemColors.Control;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_lvInterviews, 1, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel1.Size = new Size(736, 796);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 115F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 115F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 115F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 115F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 115F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 115F));
            this.tableLayoutPanel2.Controls.Add(this.m_oRemoveButton, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.m_oResetSignatureButton, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.m_btChoose, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.m_btCancel, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.m_oRestoreButton, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.m_oShowSignatureButton, 3, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(8, 755);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new Size(720, 33);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // m_oRemoveButton
            // 
            this.m_oRemoveButton.Dock = DockStyle.Fill;
            this.m_oRemoveButton.Location = new Point(33, 3);
            this.m_oRemoveButton.Name = "m_oRemoveButton";
            this.m_oRemoveButton.Size = new Size(109, 27);
            this.m_oRemoveButton.TabIndex = 5;
            this.m_oRemoveButton.Text = "Usuń wywiad";
            this.m_oRemoveButton.UseVisualStyleBackColor = true;
            this.m_oRemoveButton.Click += new EventHandler(this.m_oRemoveButton_Click);
            // 
            // m_oResetSignatureButton
            // 
            this.m_oResetSignatureButton.Dock = DockStyle.Fill;
            this.m_oResetSignatureButton.Location = new Point(148, 3);
            this.m_oResetSignatureButton.Name = "m_oResetSignatureButton";
            this.m_oResetSignatureButton.Size = new Size(109, 27);
            this.m_oResetSignatureButton.TabIndex = 4;
            this.m_oResetSignatureButton.Text = "Usuń podpis";
            this.m_oResetSignatureButton.UseVisualStyleBackColor = true;
            this.m_oResetSignatureButton.Click += new EventHandler(this.m_oResetSignatureButton_Click);
            // 
            // m_btChoose
            // 
            this.m_btChoose.Dock = DockStyle.Fill;
            this.m_btChoose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_btChoose.Location = new Point(493, 3);
            this.m_btChoose.Name = "m_btChoose";
            this.m_btChoose.Size = new Size(109, 27);
            this.m_btChoose.TabIndex = 0;
            this.m_btChoose.Text = "Wybierz";
            this.m_btChoose.UseVisualStyleBackColor = true;
            this.m_btChoose.Click += new EventHandler(this.m_btChoose_Click_1);
            // 
            // m_btCancel
            // 
            this.m_btCancel.Dock = DockStyle.Fill;
            this.m_btCancel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_btCancel.Location = new Point(608, 3);
            this.m_btCancel.Name = "m_btCancel";
            this.m_btCancel.Size = new Size(109, 27);
            this.m_btCancel.TabIndex = 1;
            this.m_btCancel.Text = "Anuluj";
            this.m_btCancel.UseVisualStyleBackColor = true;
            this.m_btCancel.Click += new EventHandler(this.m_btCancel_Click_1);
            // 
            // m_oRestoreButton
            // 
            this.m_oRestoreButton.Dock = DockStyle.Fill;
            this.m_oRestoreButton.Location = new Point(378, 3);
            this.m_oRestoreButton.Name = "m_oRestoreButton";
            this.m_oRestoreButton.Size = new Size(109, 27);
            this.m_oRestoreButton.TabIndex = 2;
            this.m_oRestoreButton.Text = "Przywróć wywiad";
            this.m_oRestoreButton.UseVisualStyleBackColor = true;
            this.m_oRestoreButton.Click += new EventHandler(this.m_oRestoreButton_Click);
            // 
            // m_oShowSignatureButton
            // 
            this.m_oShowSignatureButton.Dock = DockStyle.Fill;
            this.m_oShowSignatureButton.Location = new Point(263, 3);
            this.m_oShowSignatureButton.Name = "m_oShowSignatureButton";
            this.m_oShowSignatureButton.Size = new Size(109, 27);
            this.m_oShowSignatureButton.TabIndex = 3;
            this.m_oShowSignatureButton.Text = "Pokaż podpis";
            this.m_oShowSignatureButton.UseVisualStyleBackColor = true;
            this.m_oShowSignatureButton.Click += new EventHandler(this.m_oShowSignatureButton_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btn_Clear, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.textBox1, 1, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(5, 0);
            this.tableLayoutPanel3.Margin = new Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new Size(726, 50);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(3, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(44, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "Filtr:";
            // 
            // btn_Clear
            // 
            this.btn_Clear.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.btn_Clear.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_Clear.Location = new Point(263, 11);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new Size(124, 27);
            this.btn_Clear.TabIndex = 0;
            this.btn_Clear.Text = "Wyczyść";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Click += new EventHandler(this.btn_Clear_Click);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new Point(53, 15);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(194, 20);
            this.textBox1.TabIndex = 1;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            // 
            // m_lvInterviews
            // 
            this.m_lvInterviews.AutoArrange = false;
            this.m_lvInterviews.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3,
                this.columnHeader4,
                this.m_oZmieniony,
                this.m_oMiejscowosc,
                this.m_oPodpis,
                this.m_oSendDate,
                this.m_oCreator});
            this.m_lvInterviews.Dock = DockStyle.Fill;
            this.m_lvInterviews.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_lvInterviews.FullRowSelect = true;
            this.m_lvInterviews.Location = new Point(8, 53);
            this.m_lvInterviews.MultiSelect = false;
            this.m_lvInterviews.Name = "m_lvInterviews";
            this.m_lvInterviews.ShowGroups = false;
            this.m_lvInterviews.Size = new Size(720, 696);
            this.m_lvInterviews.TabIndex = 1;
            this.m_lvInterviews.UseCompatibleStateImageBehavior = false;
            this.m_lvInterviews.View = System.Windows.Forms.View.Details;
            this.m_lvInterviews.ColumnClick += new ColumnClickEventHandler(this.m_lvInterviews_ColumnClick);
            this.m_lvInterviews.SelectedIndexChanged += new EventHandler(this.m_lvInterviews_SelectedIndexChanged);
            this.m_lvInterviews.DoubleClick += new EventHandler(this.m_lvInterviews_DoubleClick);
            this.m_lvInterviews.KeyDown += new KeyEventHandler(this.m_lvInterviews_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Nazwisko";
            this.columnHeader1.Width = 130;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Imię";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Część";
            this.columnHeader3.Width = 50;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Utworzony";
            this.columnHeader4.Width = 95;
            // 
            // m_oZmieniony
            // 
            this.m_oZmieniony.Text = "Zmieniony";
            this.m_oZmieniony.Width = 95;
            // 
            // m_oMiejscowosc
            // 
            this.m_oMiejscowosc.Text = "Miejscowość";
            this.m_oMiejscowosc.Width = 130;
            // 
            // m_oPodpis
            // 
            this.m_oPodpis.Text = "Podpisany";
            this.m_oPodpis.Width = 70;
            // 
            // m_oSendDate
            // 
            this.m_oSendDate.Text = "Data wysłania";
            this.m_oSendDate.Width = 95;
            // 
            // m_oCreator
            // 
            this.m_oCreator.Text = "Sporządził";
            this.m_oCreator.Width = 110;
            // 
            // OpenInterviewContainerControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Margin = new Padding(0);
            this.Name = "OpenInterviewContainerControl";
            this.Size = new Size(736, 796);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
        }

    }


    // Implements the manual sorting of items by columns.
    class ListViewItemComparer : IComparer
    {
        /// <summary>
        /// Index of the subitem both rows are compared on. It comes straight from the clicked
        /// column index.
        /// </summary>
        private int m_nCol;
        private int m_nSortMode;

        /// <summary>
        /// Compares on the first column, the surname.
        /// </summary>
        public ListViewItemComparer(int nSortMode)
        {
            m_nSortMode = nSortMode;
            m_nCol = 0;
        }

        /// <summary>
        /// nSortMode is expected to be 1 or -1. The result of each comparison is multiplied by it.
        /// </summary>
        public ListViewItemComparer(int nSortMode, int nColumn)
        {
            m_nSortMode = nSortMode;
            m_nCol = nColumn;
        }

        public int Compare(object x, object y)
        {
            try
            {
                // Two dates in the culture's form compare by date; other subitem texts compare as
                // strings. The sign of m_nSortMode sets the direction.
                DateTime dtX, dtY;
                // For example, in a culture with day-first dates, "05.03.2019" and "01.11.2019"
                // both parse and sort March before November. Compared as text, "01.11.2019" would
                // come first.
                if (DateTime.TryParse(((ListViewItem)x).SubItems[m_nCol].Text, out dtX)
                    && DateTime.TryParse(((ListViewItem)y).SubItems[m_nCol].Text, out dtY))
                    return m_nSortMode * DateTime.Compare(dtX, dtY);
                // This is a culture-sensitive, case-sensitive string comparison. In ascending
                // order "NIE" sorts before "TAK", and -1 reverses it.
                return m_nSortMode * String.Compare(((ListViewItem)x).SubItems[m_nCol].Text,
                                                   ((ListViewItem)y).SubItems[m_nCol].Text);
            }
            catch (Exception)
            {
            }
            // Any failure in the comparison, such as a missing subitem or a non-ListViewItem
            // argument, treats the two items as equal.
            return 0;
        }
    }
}
