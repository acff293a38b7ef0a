/*
 * The look-up dialog Finder2 opens: the caller's directions (dir) over a find box and a grid of a
 * DataTable's rows, with OK and Cancel. Text in the find box matches a row when one of the row's
 * values starts with it, ignoring case. With AutoFilter the grid shows only the matching rows and
 * the first is selected; without it every row stays and the first matching one is selected, or no
 * row when none matches. OK, Return or a double-click on a row chooses the selected row, which
 * SelectedRow then gives; with no row selected OK is disabled and choosing does nothing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Syvetix.Controls
{
    public class FinderForm2 : Form
    {
        /// <summary>
        /// GreatPlains draws the dialog in the shared GP background colour, Default in the
        /// system's.
        /// </summary>
        public enum FinderStyles
        {
            Default,
            GreatPlains
        }

        /// <summary>
        /// The directions shown over the find box; Finder2 sets its text.
        /// </summary>
        public System.Windows.Forms.Label dir;
        private System.Windows.Forms.Label lFind;
        private System.Windows.Forms.TextBox tbFind;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Button bCanc;
        private System.ComponentModel.Container components = null;

        private DataView view;
        private bool autoFilter;
        /// <summary>
        /// Null until a row is chosen.
        /// </summary>
        private DataRow selectedRow;

        public FinderForm2(DataTable table)
        {
            InitializeComponent();
            view = new DataView(table);
            grid.DataSource = view;
        }

        public bool AutoFilter
        {
            set
            {
                autoFilter = value;
                Find();
            }
        }

        public bool AllowFind
        {
            set { tbFind.Enabled = value; }
        }

        public FinderStyles FinderStyle
        {
            set { this.BackColor = (value == FinderStyles.GreatPlains) ? GPUtils.backColor : SystemColors.Control; }
        }

        /// <summary>
        /// Puts the text in the find box, which finds or filters at once.
        /// </summary>
        public string SearchString
        {
            set { tbFind.Text = value; }
        }

        public DataRow SelectedRow
        {
            get { return selectedRow; }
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
            this.dir = new System.Windows.Forms.Label();
            this.lFind = new System.Windows.Forms.Label();
            this.tbFind = new System.Windows.Forms.TextBox();
            this.grid = new System.Windows.Forms.DataGridView();
            this.bOK = new System.Windows.Forms.Button();
            this.bCanc = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // dir
            // 
            this.dir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dir.Location = new System.Drawing.Point(8, 8);
            this.dir.Name = "dir";
            this.dir.Size = new System.Drawing.Size(384, 20);
            this.dir.TabIndex = 4;
            this.dir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lFind
            // 
            this.lFind.Location = new System.Drawing.Point(8, 34);
            this.lFind.Name = "lFind";
            this.lFind.Size = new System.Drawing.Size(40, 20);
            this.lFind.TabIndex = 5;
            this.lFind.Text = "Find:";
            this.lFind.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbFind
            // 
            this.tbFind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFind.Location = new System.Drawing.Point(50, 34);
            this.tbFind.Name = "tbFind";
            this.tbFind.Size = new System.Drawing.Size(342, 20);
            this.tbFind.TabIndex = 0;
            this.tbFind.TextChanged += new System.EventHandler(this.tbFind_TextChanged);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grid.BackgroundColor = System.Drawing.Color.White;
            this.grid.Location = new System.Drawing.Point(8, 62);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(384, 198);
            this.grid.TabIndex = 1;
            this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            this.grid.SelectionChanged += new System.EventHandler(this.grid_SelectionChanged);
            // 
            // bOK
            // 
            this.bOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bOK.Location = new System.Drawing.Point(236, 268);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 2;
            this.bOK.Text = "OK";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCanc
            // 
            this.bCanc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCanc.Location = new System.Drawing.Point(317, 268);
            this.bCanc.Name = "bCanc";
            this.bCanc.Size = new System.Drawing.Size(75, 23);
            this.bCanc.TabIndex = 3;
            this.bCanc.Text = "Cancel";
            this.bCanc.Click += new System.EventHandler(this.bCanc_Click);
            // 
            // FinderForm2
            // 
            this.AcceptButton = this.bOK;
            this.CancelButton = this.bCanc;
            this.ClientSize = new System.Drawing.Size(400, 299);
            this.Controls.Add(this.dir);
            this.Controls.Add(this.lFind);
            this.Controls.Add(this.tbFind);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bCanc);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FinderForm2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Finds again once the dialog is up, because the grid may only fill its rows and select
        /// its first one when it is first shown.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Find();
        }

        private void tbFind_TextChanged(object sender, EventArgs e)
        {
            Find();
        }

        private void Find()
        {
            string filter = MatchFilter(tbFind.Text);
            view.RowFilter = (autoFilter && filter != null) ? filter : "";

            int index = -1;
            if (filter == null || autoFilter)
            {
                index = (grid.Rows.Count > 0) ? 0 : -1;
            }
            else
            {
                DataRow[] matches = view.Table.Select(filter);
                for (int i = 0; i < grid.Rows.Count && index < 0; i++)
                {
                    if (Array.IndexOf(matches, RowAt(i)) >= 0)
                        index = i;
                }
            }

            grid.ClearSelection();
            if (index < 0)
            {
                grid.CurrentCell = null;
            }
            else
            {
                grid.CurrentCell = grid.Rows[index].Cells[0];
                grid.Rows[index].Selected = true;
            }
            bOK.Enabled = grid.SelectedRows.Count > 0;
        }

        /// <summary>
        /// A row filter that keeps the rows with a value starting with the text, or null for no
        /// text: "bo" gives "Convert([Code], 'System.String') like 'bo%' or Convert([Name], ...".
        /// LIKE in a DataView ignores case unless the table is case-sensitive.
        /// </summary>
        private string MatchFilter(string text)
        {
            if (string.IsNullOrEmpty(text))
                return null;
            string like = PSDFindForm.PSDFind.EscapeLikeValue(text);
            StringBuilder sb = new StringBuilder();
            foreach (DataColumn c in view.Table.Columns)
            {
                if (sb.Length > 0)
                    sb.Append(" or ");
                sb.Append("Convert([").Append(c.ColumnName).Append("], 'System.String') like '").Append(like).Append("%'");
            }
            return sb.ToString();
        }

        private DataRow RowAt(int index)
        {
            return ((DataRowView)grid.Rows[index].DataBoundItem).Row;
        }

        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            bOK.Enabled = grid.SelectedRows.Count > 0;
        }

        private void Choose()
        {
            if (grid.SelectedRows.Count != 1)
                return;
            selectedRow = RowAt(grid.SelectedRows[0].Index);
            this.DialogResult = DialogResult.OK;
            // Setting DialogResult ends ShowDialog; a dialog opened with Show needs closing.
            if (!this.Modal)
                Close();
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            Choose();
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                Choose();
        }

        private void bCanc_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            if (!this.Modal)
                Close();
        }
    }
}
