/*
 * Provides a list column whose header is a fixed-choice drop-down. Picking an item passes the
 * list's focused row and focused cell to the handler given at construction. The column keeps its
 * width, item type and format for the owning list. It reads its index from its position among the
 * parent's controls, and shows itself as marked by switching the drop-down's font to bold.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.Controls
{
    public class GPListDropDownColumn : UserControl, IGPListColumn
    {
        private ComboBox combo;
        private System.ComponentModel.Container components = null;
        private EventHandler columnHeaderClicked;
        private GPListColumnEventHandler selectionChanged;
        private int specifiedWidth;
        private bool marked;

        private bool sort;
        private GPListItemTypes itemType;

        public string ColumnText
        {
            get
            {
                return this.combo.Text;
            }
        }

        /// <summary>
        /// Needs a parent: the index is the control's position in the parent's Controls collection,
        /// so reordering those controls changes it.
        /// </summary>
        public int ColumnIndex
        {
            get
            {
                return Parent.Controls.IndexOf(this);
            }
        }

        public event EventHandler ColumnHeaderClicked
        {
            add
            {
                this.columnHeaderClicked += value;
            }
            remove
            {
                this.columnHeaderClicked -= value;
            }
        }

        public int SpecifiedWidth
        {
            get
            {
                return this.specifiedWidth;
            }
        }

        public bool Marked
        {
            get
            {
                return marked;
            }

            // A new Font is built from the current family and size because a Font cannot be edited
            // in place; only the style changes, bold when marked.
            set
            {
                marked = value;
                GPListPlainColumn.SetMarkedFont(combo, marked, this.Font);
            }
        }

        private GPListFormat format;

        public GPListFormat Format
        {
            get { return format; }
            set { format = value; }
        }	

        public GPListDropDownColumn(string name, object[] items, GPListColumnEventHandler selectionChanged, int width, GPListItemTypes itemType, GPListFormat format): this(name, items, selectionChanged, width, itemType)
        {
            this.format = format;
        }

        public GPListDropDownColumn(string name, object[] items, GPListColumnEventHandler selectionChanged, int width, GPListItemTypes itemType)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            specifiedWidth = width;
            this.itemType = itemType;

            this.Name = name;
            // Items are added in the given order and the first becomes the selection, so for items
            // {"Yes", "No"} ColumnText starts as "Yes". This selection happens before the handler
            // is stored, so it raises no callback.
            foreach (object o in items)
                combo.Items.Add(o);

            if (combo.Items.Count > 0)
                combo.SelectedIndex = 0;

            this.selectionChanged = selectionChanged;

            if (sort)
                columnHeaderClicked(this, null);
        }

        public void SetToolTip(ToolTip tt, string desc)
        {
            tt.SetToolTip(combo, desc);
        }

        public GPListItemTypes ItemType
        {
            get { return itemType; }
            set { itemType = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.combo = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // combo
            // 
            this.combo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // ItemHeight is left to the font: Mono draws no item text in rows shorter than the
            // font, and 13 is shorter than its default font.
            this.combo.Location = new System.Drawing.Point(0, 0);
            this.combo.Name = "combo";
            this.combo.Size = new System.Drawing.Size(121, 21);
            this.combo.TabIndex = 0;
            this.combo.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
            // 
            // GPListDropDownColumn
            // 
            this.Controls.Add(this.combo);
            this.Name = "GPListDropDownColumn";
            this.Size = new System.Drawing.Size(121, 21);
            this.ResumeLayout(false);

        }

        private GPList list;
        public GPList List
        {
            get { return list; }
            set { list = value; }
        }

        /// <summary>
        /// List must be set whenever a handler exists, because the focused row is read from it;
        /// with no focused row the column index passed is -1.
        /// </summary>
        private void combo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (selectionChanged != null)
            {
                GPListRow r = list.Rows.FocusedRow;
                int fcol = r == null ? -1 : r.FocusedColumnIndex;
                selectionChanged(this, r, fcol);
            }
        }

        /// <summary>
        /// The interface's Name is the control Name assigned from the constructor's name argument.
        /// </summary>
        string IGPListColumn.Name
        {
            get { return Name; }
        }
    }
}
