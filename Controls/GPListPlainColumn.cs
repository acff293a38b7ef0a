/*
 * Draws one header cell of a GPList as a label laid over a coloured panel that fills the control.
 * The label carries the header text, the tooltip and the bold "marked" style. Its click becomes
 * the ColumnHeaderClicked event, which is raised only when the sort flag is set and a handler is
 * attached. SpecifiedWidth, Format and ItemType are only stored here, for whatever code lays out
 * or fills the list.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.Controls
{
    /// <summary>
    /// A plain-type column to be used in GPLists.
    /// </summary>
    public class GPListPlainColumn : UserControl, IGPListColumn
    {
        /// <summary>
        /// The default label that contains the header text.
        /// </summary>
        private Label lText;
        
        /// <summary>
        /// The header background panel.
        /// </summary>
        private Panel backpan;
        
        /// <summary>
        /// The components container used by .Net to
        /// access designer components.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// The GP list format type.
        /// </summary>
        private GPListFormat format;
        
        /// <summary>
        /// Gets and sets the specific format type.
        /// </summary>
        public GPListFormat Format
        {
            get { return format; }
            set { format = value; }
        }

        /// <summary>
        /// The specified width of the column header.  This value
        /// is the default width value of the column.
        /// </summary>
        private int specifiedWidth;
        
        /// <summary>
        /// Gets the specified width of the column.  This is used
        /// as a default value for this column.
        /// </summary>
        public int SpecifiedWidth
        {
            // This is a read only value.
            get { return specifiedWidth; }
        }
        
        /// <summary>
        /// Determines whether or not the column is Marked.
        /// </summary>
        private bool marked;
        
        /// <summary>
        /// Gets and sets whether or not the column is Marked.
        /// </summary>
        public bool Marked
        {
            // Each set builds a new Font from the label's current family and size, so only the
            // style toggles: a Regular label at size 9 becomes Bold at size 9.
            get { return marked; }
            set 
            { 
                // Set the marked value of this column.
                marked = value;
                
                // Change the font of the text on this column appropriately.
                SetMarkedFont(this.lText, value, this.Font);
            }
        }

        // Gives target a bold font when marked and a regular one otherwise. The previous font is
        // released once replaced, unless it is the ambient font inherited from the column; a new
        // font the control did not take is released.
        internal static void SetMarkedFont(Control target, bool marked, Font ambient)
        {
            Font oldFont = target.Font;
            Font newFont = new Font(oldFont.FontFamily,
                oldFont.Size, (marked ? FontStyle.Bold : FontStyle.Regular));
            target.Font = newFont;
            if (!object.ReferenceEquals(target.Font, newFont))
            {
                newFont.Dispose();
            }
            else if (!object.ReferenceEquals(oldFont, ambient))
            {
                oldFont.Dispose();
            }
        }

        #region IGPListColumn member

        public void SetToolTip(ToolTip tt, string desc)
        {
            // The tooltip goes on the label because the label covers nearly the whole control and
            // so receives the mouse.
            tt.SetToolTip(lText, desc);
        }

        #endregion

        /// <summary>
        /// Overloaded constructor to initialize object with a name and specified width.
        /// </summary>
        /// <param name="name">The name of the column.</param>
        /// <param name="width">The specified width of the column.</param>
        public GPListPlainColumn(string name, int width, GPListItemTypes itemType)
        {
            // The name becomes both the control's Name, which IGPListColumn.Name returns, and the
            // initial header text; the width is only stored and is not applied to this control's
            // Size.
            InitializeComponent();
            this.Name = name;
            this.itemType = itemType;
            this.lText.Text = name;
            this.specifiedWidth = width;
        }

        public GPListPlainColumn(string name, int width, GPListItemTypes itemType, GPListFormat format)
            : this(name, width, itemType)
        {
            // Runs after the chained constructor, so name, width and item type are already set.
            this.format = format;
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

        /// <summary>
        /// Designer-generated setup; initializes the panel and the label.
        /// </summary>
        private void InitializeComponent()
        {
            this.lText = new System.Windows.Forms.Label();
            this.backpan = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lText
            // 
            this.lText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lText.Location = new System.Drawing.Point(1, 1);
            this.lText.Name = "lText";
            this.lText.Size = new System.Drawing.Size(115, 18);
            this.lText.TabIndex = 3;
            this.lText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lText.Click += new System.EventHandler(this.lText_Click);
            // 
            // backpan
            // 
            this.backpan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(158)))), ((int)(((byte)(189)))));
            this.backpan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backpan.Location = new System.Drawing.Point(0, 0);
            this.backpan.Name = "backpan";
            this.backpan.Size = new System.Drawing.Size(117, 20);
            this.backpan.TabIndex = 4;
            // 
            // GPListPlainColumn
            // 
            this.Controls.Add(this.lText);
            this.Controls.Add(this.backpan);
            this.Name = "GPListPlainColumn";
            this.Size = new System.Drawing.Size(117, 20);
            this.ResumeLayout(false);

        }

        #region IGPListColumn Members

        private GPList list;
        public GPList List
        {
            get
            {
                return list; 
            }
            set
            {
                // Plain storage; this class never reads the owning list itself.
                list = value;
            }
        }

        private System.EventHandler columnHeaderClicked;
        public event System.EventHandler ColumnHeaderClicked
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

        private void lText_Click(object sender, System.EventArgs e)
        {
            // Raises the event with this column as sender, so a handler can read ColumnIndex or
            // ItemType from it.
            if (this.columnHeaderClicked != null && this.sort)
            {
                columnHeaderClicked(this, e);
            }
        }

        private GPListItemTypes itemType;
        public GPListItemTypes ItemType
        {
            get { return itemType; }
        }

        public int ColumnIndex
        {
            // The index is this control's position in its parent's Controls, so it needs a parent
            // and shifts when header controls are added, removed or reordered.
            get { return this.Parent.Controls.IndexOf(this); }
        }

        public string ColumnText
        {
            get
            {
                return this.lText.Text;
            }
            set
            {
                this.lText.Text = value;
            }
        }
       
        string IGPListColumn.Name
        {
            // The explicit interface member returns the inherited Control.Name that the
            // constructor set.
            get { return this.Name; }
        }
        #endregion

       
        /// <summary>
        /// Only read in lText_Click, where it gates the header click event.
        /// </summary>
        private bool sort;
    }
}
