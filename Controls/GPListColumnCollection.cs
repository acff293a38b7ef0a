/*
 * Holds a GPList's header cells and lays them out in its header panel: left to right in the order
 * added, each as wide as its SpecifiedWidth and as tall as the header. While the list's FillRows is
 * set, the last cell is widened to the panel's right edge. Adding a column or resizing the header
 * lays the rows out again, so their cells stay under the header cells.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.Controls
{
    public class GPListColumnCollection
    {
        private GPList list;
        private Panel headerPanel;
        private List<IGPListColumn> columns = new List<IGPListColumn>();

        public GPListColumnCollection(GPList list, Panel headerPanel)
        {
            this.list = list;
            this.headerPanel = headerPanel;
            this.headerPanel.Resize += new EventHandler(this.headerPanel_Resize);
        }

        public int Count
        {
            get { return columns.Count; }
        }

        public IGPListColumn this[int index]
        {
            get { return columns[index]; }
        }

        /// <summary>
        /// Adds a header cell (one of the GPList*Column controls) after the others and gives it
        /// this list, so that its clicks can read the focused row.
        /// </summary>
        public void Add(IGPListColumn column)
        {
            column.List = list;
            columns.Add(column);
            // Appended last, so the cell's ColumnIndex (its place in the header's controls) is
            // its place in this collection.
            headerPanel.Controls.Add((Control)column);
            LayoutColumns();
            list.Rows.LayoutRows();
        }

        /// <summary>
        /// The bounds of a column's cells across the rows; its header cell's left and width.
        /// </summary>
        internal Rectangle CellBounds(int index)
        {
            Control c = (Control)columns[index];
            return new Rectangle(c.Left, 0, c.Width, list.RowHeight);
        }

        /// <summary>
        /// The width all columns take up together.
        /// </summary>
        internal int TotalWidth
        {
            get
            {
                return columns.Count == 0 ? 0 : ((Control)columns[columns.Count - 1]).Right;
            }
        }

        private void LayoutColumns()
        {
            int left = 0;
            for (int i = 0; i < columns.Count; i++)
            {
                int width = columns[i].SpecifiedWidth;
                if (list.FillRows && i == columns.Count - 1)
                    width = Math.Max(width, headerPanel.ClientSize.Width - left);
                ((Control)columns[i]).Bounds = new Rectangle(left, 0, width, headerPanel.Height);
                left += width;
            }
        }

        private void headerPanel_Resize(object sender, EventArgs e)
        {
            LayoutColumns();
            // The rows collection is made after this one, so it may not exist yet while the list
            // is being built.
            if (list.Rows != null)
                list.Rows.LayoutRows();
        }
    }
}
