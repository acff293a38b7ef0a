/*
 * Provides a list control built from two panels: a fixed header strip on top and an auto-scrolling
 * rows area below it. The constructor hands each panel, together with the list itself, to a
 * GPListColumnCollection and a GPListRowCollection, which own the columns and rows placed there.
 * Row height, fill and colour settings are only stored here for other code to read.
 * ItemDoubleClicked and ItemSelected are raised through the public FireDoubleClicked and
 * FireItemSelected methods, which pass the cell value, the row and the column index.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Syvetix.Controls
{
    /// <summary>
    /// This list class is what will eventually display our data to the user.  It
    /// is much like a DataGridView, except it allows for more specific customization
    /// and control.
    /// </summary>
    public class GPList: UserControl
    {
        /// <summary>
        /// The components container used by .Net to access the designer components.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// The GPListColumnCollection containing the columns.
        /// </summary>
        private GPListColumnCollection columns;

        /// <summary>
        /// Gets the GPListColumnCollection containing the columns.
        /// </summary>
        public GPListColumnCollection Columns
        {
            // Never null after construction, because the constructor creates it.
            get
            {
                return columns; 
            }
        }

        /// <summary>
        /// panHead covers the top 20 pixels and panrows runs from y 20 to one pixel above the
        /// bottom, so at the default 464x144 size a one-pixel strip of the list's back colour shows
        /// underneath.
        /// </summary>
        private System.Windows.Forms.Panel panrows;
        private System.Windows.Forms.Panel panHead;
                
        /// <summary>
        /// The GPListRowCollection containing the rows.
        /// </summary>
        private GPListRowCollection rows;

        /// <summary>
        /// Gets the GPListRowCollection containing the rows.
        /// </summary>
        public GPListRowCollection Rows
        {
            get { return rows; }
        }

        /// <summary>
        /// Determines how tall individual rows are.
        /// </summary>
        private int rowHeight = 20;
        
        /// <summary>
        /// Determines whether or not the last column fills the
        /// rest of the list if the list is larger than the combined
        /// width of all columns.
        /// </summary>
        private bool fillRows = true;

        /// <summary>
        /// Determines whether or not the focused item is highlighted.
        /// </summary>
        private bool highlightOnFocus;
        
        /// <summary>
        /// Determines the background color of non-focused items.
        /// </summary>
        private Color itemBackColor = Color.White;
        
        /// <summary>
        /// Determines the background color of alternating items.
        /// </summary>
        private Color itemAlternatingColor = Color.FromArgb(235, 239, 231);

        #region DELEGATES
        /// <summary>
        /// The handlers attached to the ItemDoubleClicked event, invoked by
        /// FireDoubleClicked.
        /// </summary>
        private GPListItemEventHandler itemDoubleClicked;
        
        /// <summary>
        /// The handlers attached to the ItemSelected event, invoked by
        /// FireItemSelected.
        /// </summary>
        private GPListItemEventHandler itemSelected;
        #endregion

        /// <summary>
        /// Locks the underlying panel to suspend its layout methods.  This is necessary
        /// for when the list is going to be updated with a lot of controls.
        /// </summary>
        public void SuspendPanLayout()
        {
            // Windows Forms counts layout suspensions, so each call needs one matching
            // ResumePanLayout before the rows panel lays out its children again.
            this.panrows.SuspendLayout();
        }

        /// <summary>
        /// Unlocks the underlying panel to allow it to resume layout methods.  You must
        /// suspend the layout methods prior to this.
        /// </summary>
        public void ResumePanLayout()
        {
            // Resuming performs any layout deferred since the matching SuspendPanLayout, so adding
            // many rows between the two calls costs one layout pass.
            this.panrows.ResumeLayout();
        }

        /// <summary>
        /// Default constructor that sets up the components as they exist on the UI.
        /// </summary>
        public GPList()
        {
            InitializeComponent();

            // Created after InitializeComponent because both collections are handed panels that
            // only exist once it has run.
            columns = new GPListColumnCollection(this, this.panHead);
            rows = new GPListRowCollection(this, this.panrows);
        }

        /// <summary>
        /// Disposes the designer components held in the components container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Properties
        /// <summary>
        /// Gets and sets the height of the rows in the list.
        /// </summary>
        public int RowHeight
        {
            get { return rowHeight; }
            // Stored only; setting it here does not resize rows already shown.
            set { rowHeight = value; }
        }

        /// <summary>
        /// Gets and sets whether or not the focused item should be highlighted.
        /// </summary>
        public bool HighlightOnFocus
        {
            get { return highlightOnFocus; }
            set { highlightOnFocus = value; }
        }

        /// <summary>
        /// Gets and sets the height of the header.
        /// </summary>
        public int HeaderHeight
        {
            get { return panHead.Height; }
            set { panHead.Height = value; }
        }

        /// <summary>
        /// Gets and sets whether or not to fill the remainder of a list if it is
        /// larger than the combined width of all columns.
        /// </summary>
        public bool FillRows
        {
            get { return fillRows; }
            // Stored only; nothing in this class widens the last column itself.
            set { fillRows = value; }
        }

        /// <summary>
        /// Gets and sets the header back color.
        /// </summary>
        public Color HeaderBackColor
        {
            get { return panHead.BackColor; }
            set 
            { 
                panHead.BackColor = value;
                // Recolours every control already in the header, such as column headers, but
                // columns added later keep the colour they are created with.
                foreach(Control c in panHead.Controls) 
                    { c.BackColor = value; }
            }
        }

        /// <summary>
        /// Gets and sets the item back color.
        /// </summary>
        public Color ItemBackColor
        {
            get { return itemBackColor; }
            // Stored only, like ItemAlternatingColor; nothing in this class applies it to rows.
            set { itemBackColor = value; }
        }
        /// <summary>
        /// Gets and sets the item alternating color.
        /// </summary>
        public Color ItemAlternatingColor
        {
            get { return itemAlternatingColor; }
            set { itemAlternatingColor = value; }
        }
        #endregion

        /// <summary>
        /// Initializes the header and row panels.
        /// </summary>
        private void InitializeComponent()
        {
            this.panrows = new System.Windows.Forms.Panel();
            this.panHead = new System.Windows.Forms.Panel();
            this.SuspendLayout();

            // 
            // panrows
            // 
            this.panrows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panrows.AutoScroll = true;
            this.panrows.BackColor = System.Drawing.Color.White;
            this.panrows.Location = new System.Drawing.Point(0, 20);
            this.panrows.Name = "panrows";
            this.panrows.Size = new System.Drawing.Size(464, 123);
            this.panrows.TabIndex = 1;
            // 
            // panHead
            // 
            this.panHead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panHead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(202)))));
            this.panHead.Location = new System.Drawing.Point(0, 0);
            this.panHead.Name = "panHead";
            this.panHead.Size = new System.Drawing.Size(464, 20);
            this.panHead.TabIndex = 2;
            // 
            // GPList
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(158)))), ((int)(((byte)(189)))));
            this.Controls.Add(this.panHead);
            this.Controls.Add(this.panrows);
            this.Name = "GPList";
            this.Size = new System.Drawing.Size(464, 144);
            this.ResumeLayout(false);
        }
                
        #region Item Focus events
        /// <summary>
        /// Gets the currently focused row.
        /// </summary>
        public GPListRow FocusedRow
        {
            // Delegates to the row collection, which tracks the focused row.
            get { return rows.FocusedRow; }
        }

        /// <summary>
        /// A method that the GPListRow will slot a double-click into.  The 
        /// method handles invoking an event on it.
        /// </summary>
        public void FireDoubleClicked(string val, GPListRow focusedrow, int colindex)
        {
            // Does nothing when no handler is attached; otherwise each handler receives the cell
            // value, the row and the column index, in that order.
            if (this.itemDoubleClicked != null)
            { this.itemDoubleClicked(val, focusedrow, colindex); }
        }

        /// <summary>
        /// The delegate that fires all of the attached double-click event handlers when a
        /// GPListRow is double clicked.
        /// </summary>
        public event GPListItemEventHandler ItemDoubleClicked
        {
            add
            {
                this.itemDoubleClicked += value;
            }
            remove
            {
                this.itemDoubleClicked -= value;
            }
        }

        /// <summary>
        /// The linkage that fires all attached event handlers attached to the ItemSelected delegate
        /// off when an item is selected.
        /// </summary>
        public event GPListItemEventHandler ItemSelected
        {
            add
            {
                this.itemSelected += value;
            }
            remove
            {
                this.itemSelected -= value;
            }
        }

        /// <summary>
        /// Fires an item selection off.
        /// </summary>
        public void FireItemSelected(string val, GPListRow focusedRow, int colindex)
        {
            // Follows the same pattern as FireDoubleClicked but invokes the ItemSelected handlers.
            if (this.itemSelected != null)
            { this.itemSelected(val, focusedRow, colindex); }
        }
        #endregion
    }
}
