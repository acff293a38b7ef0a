/*
 * One row of a GPList: a strip of cells, each a label under the header cell of the same index.
 * Clicking a cell makes this the list's focused row and that cell its focused column, then raises
 * the list's ItemSelected with the cell's text; double-clicking does the same and raises
 * ItemDoubleClicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.Controls
{
    public class GPListRow : UserControl
    {
        private GPList list;
        private Label[] cells;
        private int focusedColumnIndex = -1;

        internal GPListRow(GPList list, string[] values)
        {
            this.list = list;
            this.SuspendLayout();
            cells = new Label[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                Label cell = new Label();
                cell.AutoEllipsis = true;
                cell.Name = "cell" + i;
                cell.Text = values[i];
                cell.TextAlign = ContentAlignment.MiddleLeft;
                cell.Click += new EventHandler(this.cell_Click);
                cell.DoubleClick += new EventHandler(this.cell_DoubleClick);
                cells[i] = cell;
                this.Controls.Add(cell);
            }
            this.Name = "GPListRow";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The column of the cell last clicked in this row; -1 until one is.
        /// </summary>
        public int FocusedColumnIndex
        {
            get { return focusedColumnIndex; }
        }

        /// <summary>
        /// The text of the cell in the given column.
        /// </summary>
        public string this[int column]
        {
            get { return cells[column].Text; }
        }

        /// <summary>
        /// Places each cell under its header cell; a value with no column to go under is hidden.
        /// </summary>
        internal void LayoutCells()
        {
            for (int i = 0; i < cells.Length; i++)
            {
                if (i < list.Columns.Count)
                {
                    Rectangle r = list.Columns.CellBounds(i);
                    cells[i].Bounds = new Rectangle(r.Left, 0, r.Width, Height);
                    cells[i].Visible = true;
                }
                else
                {
                    cells[i].Visible = false;
                }
            }
        }

        private int FocusCell(object cell)
        {
            focusedColumnIndex = Array.IndexOf(cells, cell);
            list.Rows.FocusedRow = this;
            return focusedColumnIndex;
        }

        private void cell_Click(object sender, EventArgs e)
        {
            int col = FocusCell(sender);
            list.FireItemSelected(cells[col].Text, this, col);
        }

        private void cell_DoubleClick(object sender, EventArgs e)
        {
            int col = FocusCell(sender);
            list.FireDoubleClicked(cells[col].Text, this, col);
        }
    }
}
