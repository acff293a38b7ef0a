/*
 * Lists political subdivisions for the user to pick from and records the choice. AddItems loads
 * description and code pairs into a two-column DataTable that is bound to the grid. Each edit of
 * the filter box rebinds the grid through a new BindingSource that carries a LIKE filter on the
 * description. A double-click, or Return with one row selected, copies that row into PSDCode and
 * PSDDescription and ends the dialog, and the caller reads those properties afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Syvetix.Controls.PSDFindForm
{
    public class PSDFind : Form
    {
        /// <summary>
        /// Both names serve as the DataTable column names and as the cell keys read in
        /// dgvList_DoubleClick, so they must stay in step.
        /// </summary>
        private const string STR_POLSUB = "Political SubDivision";
        private const string STR_PSDCODE = "PSD Code";

        /// <summary>
        /// Null until the first AddItems call; the description sits in column 0 and the code in
        /// column 1.
        /// </summary>
        private DataTable dTable;
        private string psdCode;
        /// <summary>
        /// Null until a row is chosen; if the form is later dismissed without a choice, the old
        /// value stays.
        /// </summary>
        public string PSDCode { get { return psdCode; } }
        
        private string psdDescription;
        public string PSDDescription { get { return psdDescription; } }

        private System.ComponentModel.IContainer components = null;
        private GPLabelandText gpPSDSeekText;
        private System.Windows.Forms.Label labHeader;
        private System.Windows.Forms.DataGridView dgvList;
        
        public PSDFind() 
            : base() 
        {
            InitializeComponent();
            InitVars();
            InitEvents();
        }
        
        /// <summary>
        /// Keeps the columns, so the next AddItems appends to the same table; before any AddItems
        /// it does nothing.
        /// </summary>
        public void ClearItems()
        {
            try
            {
                if (dTable != null)
                { dTable.Rows.Clear(); }
            }
            catch { }
        }
        
        public void AddItems(Dictionary<string, string> psdList)
        {
            if (dTable == null)
            {
                dTable = new DataTable();
                DataColumn dC = new DataColumn();
                dC.ColumnName = STR_POLSUB;
                dTable.Columns.Add(dC);
                dC = new DataColumn();
                dC.ColumnName = STR_PSDCODE;
                dTable.Columns.Add(dC);
            }
            // The dictionary key is the code and the value is the description; a row that fails to
            // add is skipped and the rest still load.
            foreach (string s in psdList.Keys)
            {
                try
                {
                    string val = psdList[s];
                    dTable.Rows.Add(val, s);
                }
                catch (Exception ex)
                { ex.Message.ToString(); }
            }
            {
                // Rebinding drops any filter typed so far; dgvList_DataBindingComplete hides the
                // code column.
                BindingSource bs = new BindingSource();
                bs.DataSource = dTable;
                dgvList.DataSource = bs;
            }
        }

        /// <summary>
        /// The grid makes its columns again each time it binds: when AddItems or the filter gives it
        /// a new source, and under Mono once more when the form is first shown. So the code column
        /// is hidden from view here, after every binding; it can still be read from the row cells.
        /// </summary>
        private void dgvList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (dgvList.Columns.Count > 1)
            {
                dgvList.Columns[1].Visible = false;
                dgvList.Columns[0].AutoSizeMode =
                    DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        private void InitVars()
        {
            // Initial, unfiltered population of the DataGridView with data.

            BindingSource bs = new BindingSource();
            bs.DataSource = dTable;
            dgvList.DataSource = bs;

            dgvList.MultiSelect = false;

            // Add the DataGridView to the controls collection of the Form
            // if it has not been added through the designer.
            if (!this.Controls.Contains(dgvList))
            { this.Controls.Add(dgvList); }

            dgvList.AllowUserToAddRows = false;
            dgvList.RowHeadersVisible = false;
            dgvList.AllowUserToDeleteRows = false;

            gpPSDSeekText.BoxText = string.Empty;
        }

        private void dgvList_DoubleClick(object sender, EventArgs e)
        {
            if ((sender != null) && (dgvList.SelectedRows.Count > 0))
            {
                DataGridViewRow currentRow = dgvList.SelectedRows[0];
                if (currentRow != null)
                {
                    psdCode = currentRow.Cells[STR_PSDCODE].Value.ToString();
                    psdDescription = currentRow.Cells[STR_POLSUB].Value.ToString();
                }
            }
            // Ends the dialog even with no selection, which leaves PSDCode and PSDDescription
            // unchanged. A modal dialog is ended through DialogResult: under Mono, hiding it ends
            // ShowDialog but leaves the owner window disabled.
            if (this.Modal)
            { this.DialogResult = DialogResult.OK; }
            else
            { this.Hide(); }
        }

        private void gpPSDSeekText_BoxTextChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                // GPLabelandText forwards its inner TextBox as the sender.
                TextBox t = sender as TextBox;
                BindingSource bs = new BindingSource();
                try
                {
                    if ((t.Text != null) && (t.Text.Length > 0))
                    {
                        string text = EscapeLikeValue(t.Text);
                        // Matches where the text starts the description or follows a space, "(" or
                        // "/": typing "Lake" matches "Lake City", "North Lake", "Boro (Lake)" and
                        // "Twp/Lake".
                        bs.Filter = "[" + dTable.Columns[0].ColumnName + "] like '" + 
                            text + "%' or [" + dTable.Columns[0].ColumnName + "] like '% "
                            + text + "%' or [" + dTable.Columns[0].ColumnName + 
                            "] like '%(" + text + "%'" + "or [" + dTable.Columns[0].ColumnName + 
                            "] like '%/" + text + "%'";
                        bs.DataSource = dTable;
                    }
                    else
                    {
                        bs.Filter = null;
                        bs.DataSource = dTable;
                    }
                }
                catch(Exception ex)
                    { ex.ToString(); }
                // Bound even if building the filter threw, for example when text is typed before
                // any AddItems; the BindingSource then has no data and the grid is empty.
                dgvList.DataSource = bs;
            }
        }

        /// <summary>
        /// Prepares text for a LIKE literal in a DataColumn expression: "[", "]", "%" and "*" are
        /// wrapped in brackets and a quote is doubled, so "50%" becomes "50[%]" and "O'Hara"
        /// becomes "O''Hara".
        /// </summary>
        internal static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char ch in value)
            {
                if (ch == '[' || ch == ']' || ch == '%' || ch == '*')
                { sb.Append('[').Append(ch).Append(']'); }
                else if (ch == '\'')
                { sb.Append("''"); }
                else
                { sb.Append(ch); }
            }
            return sb.ToString();
        }
        
        private void InitEvents()
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void gpPSDSeekText_BoxKeyUp(object sender, KeyEventArgs e)
        {
            // Setting DialogResult closes the form when it was shown with ShowDialog.
            if (e.KeyCode == Keys.Escape) { DialogResult = DialogResult.Cancel; }
            // Passing the row as sender gets past dgvList_DoubleClick's null check; that handler
            // reads the selection itself.
            if ((e.KeyCode == Keys.Return) && (dgvList.SelectedRows.Count == 1))
            { this.dgvList_DoubleClick(dgvList.SelectedRows[0], e); }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PSDFind));
            this.labHeader = new System.Windows.Forms.Label();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.gpPSDSeekText = new GPLabelandText();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // labHeader
            // 
            this.labHeader.AutoSize = true;
            this.labHeader.Location = new System.Drawing.Point(12, 11);
            this.labHeader.Name = "labHeader";
            this.labHeader.Size = new System.Drawing.Size(356, 13);
            this.labHeader.TabIndex = 1;
            this.labHeader.Text = "Filter as needed and then select a PSD by double clicking its name below:";
            // 
            // dgvList
            // 
            this.dgvList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.ColumnHeadersVisible = false;
            this.dgvList.Location = new System.Drawing.Point(15, 57);
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Size = new System.Drawing.Size(435, 190);
            this.dgvList.TabIndex = 2;
            this.dgvList.DoubleClick += new System.EventHandler(this.dgvList_DoubleClick);
            this.dgvList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvList_DataBindingComplete);
            // 
            // gpPSDSeekText
            // 
            this.gpPSDSeekText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gpPSDSeekText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(239)))));
            this.gpPSDSeekText.BoxText = "";
            this.gpPSDSeekText.LabelText = "Filter:";
            this.gpPSDSeekText.Location = new System.Drawing.Point(12, 30);
            this.gpPSDSeekText.LockBoxSize = false;
            this.gpPSDSeekText.Name = "gpPSDSeekText";
            this.gpPSDSeekText.Size = new System.Drawing.Size(438, 20);
            this.gpPSDSeekText.TabIndex = 0;
            this.gpPSDSeekText.TextOffset = 60;
            this.gpPSDSeekText.BoxTextChanged += new System.EventHandler(this.gpPSDSeekText_BoxTextChanged);
            this.gpPSDSeekText.BoxKeyUp += new System.Windows.Forms.KeyEventHandler(this.gpPSDSeekText_BoxKeyUp);
            // 
            // PSDFind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 259);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.labHeader);
            this.Controls.Add(this.gpPSDSeekText);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PSDFind";
            this.Text = "Choose Political SubDivision";
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
