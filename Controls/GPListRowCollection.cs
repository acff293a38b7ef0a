/*
 * Holds a GPList's rows and stacks them in its scrolling rows panel, RowHeight apart, in the order
 * added. Rows alternate between the list's ItemBackColor and ItemAlternatingColor. It tracks the
 * focused row, the one whose cell was last clicked, and shows it highlighted while the list's
 * HighlightOnFocus is set.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.Controls
{
    public class GPListRowCollection
    {
        private GPList list;
        private Panel rowsPanel;
        private List<GPListRow> rows = new List<GPListRow>();
        private GPListRow focusedRow;

        public GPListRowCollection(GPList list, Panel rowsPanel)
        {
            this.list = list;
            this.rowsPanel = rowsPanel;
        }

        public int Count
        {
            get { return rows.Count; }
        }

        public GPListRow this[int index]
        {
            get { return rows[index]; }
        }

        /// <summary>
        /// The row whose cell was last clicked; null until one is.
        /// </summary>
        public GPListRow FocusedRow
        {
            get { return focusedRow; }
            internal set
            {
                GPListRow old = focusedRow;
                focusedRow = value;
                if (old != null)
                    ColorRow(rows.IndexOf(old));
                if (focusedRow != null)
                    ColorRow(rows.IndexOf(focusedRow));
            }
        }

        /// <summary>
        /// Adds a row below the others with one cell per value, in column order.
        /// </summary>
        public GPListRow Add(params string[] values)
        {
            GPListRow row = new GPListRow(list, values);
            rows.Add(row);
            rowsPanel.Controls.Add(row);
            LayoutRow(rows.Count - 1);
            return row;
        }

        internal void LayoutRows()
        {
            rowsPanel.SuspendLayout();
            for (int i = 0; i < rows.Count; i++)
                LayoutRow(i);
            rowsPanel.ResumeLayout();
        }

        private void LayoutRow(int index)
        {
            GPListRow row = rows[index];
            // Locations in a scrolled panel are relative to what is showing, so the scroll offset
            // is added back.
            Point scroll = rowsPanel.AutoScrollPosition;
            row.Bounds = new Rectangle(scroll.X, scroll.Y + index * list.RowHeight,
                list.Columns.TotalWidth, list.RowHeight);
            row.LayoutCells();
            ColorRow(index);
        }

        private void ColorRow(int index)
        {
            GPListRow row = rows[index];
            if (row == focusedRow && list.HighlightOnFocus)
            {
                row.BackColor = SystemColors.Highlight;
                row.ForeColor = SystemColors.HighlightText;
            }
            else
            {
                row.BackColor = (index % 2 == 0) ? list.ItemBackColor : list.ItemAlternatingColor;
                row.ForeColor = list.ForeColor;
            }
        }
    }
}
