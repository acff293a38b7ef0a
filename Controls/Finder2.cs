/*
 * Provides a flat lookup button that opens a FinderForm2 record-selection dialog over a DataTable
 * and reports the chosen DataRow. Init stores the table, the dir text, the dialog style and a text
 * box whose contents seed the search, and it can hook the button's own click to the dialog. Each
 * showing calls Bind, which builds a fresh dialog from the table, then applies the search and
 * filter options before showing it. A border in the shared colour is painted over the button,
 * thicker while it has focus.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Data;

namespace Syvetix.Controls
{
    public class Finder2 : System.Windows.Forms.Button
    {
        private System.ComponentModel.IContainer components;
        private Syvetix.Controls.FinderForm2 ff;
        public DataTable datasource;
        private string dir;
        private FinderForm2.FinderStyles finderStyle;
        /// <summary>
        /// Keeps the click handler from being wired twice when Init is called again with
        /// AutoMapClick set.
        /// </summary>
        private bool evenmapped = false;

        private TextBox linkedBox;

        public object gdc;

        #region designer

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
            ResourceManager resources = new System.Resources.ResourceManager(typeof(Finder));
            this.SuspendLayout();
            // 
            // Finder
            // 
            this.Name = "Finder";
            this.Size = new System.Drawing.Size(16, 18);
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Reading Text through a Finder2 reference always gives null; the base Button text is
        /// unchanged.
        /// </summary>
        public new string Text
        {
            get
            {
                return null;
            }
        }
        public Finder2()
        {
            InitializeComponent();
            // Loads an embedded GIF resource whose name is resolved relative to this type's
            // namespace.
            this.Image = new Bitmap(this.GetType(), "images.FinderWithoutBorder.gif");
            this.BackColor = GPUtils.backColor;
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            this.Invalidate();
        }

        public void Init(DataTable datasource, string dir)
        {
            Init(datasource, dir, false, FinderForm2.FinderStyles.GreatPlains);
        }
        public void Init(DataTable datasource, string dir, bool AutoMapClick, FinderForm2.FinderStyles finderStyle)
        {
            // With no linked box given, a new empty TextBox is used, so the dialog opens with an
            // empty search.
            Init(datasource, dir, AutoMapClick, finderStyle, new TextBox());
        }
        public void Init(DataTable datasource, string dir, bool AutoMapClick, FinderForm2.FinderStyles finderStyle, TextBox linkedTextBox)
        {
            this.linkedBox = linkedTextBox;
            this.dir = dir;
            this.datasource = datasource;
            this.finderStyle = finderStyle;
            if (AutoMapClick && !evenmapped)
            {
                this.Click += new EventHandler(this.Finder_Click);
                evenmapped = true;
            }
            // The Default style makes the button transparent; any other style uses the shared
            // background colour.
            this.BackColor = (this.finderStyle == FinderForm2.FinderStyles.Default) ? Color.Transparent : GPUtils.backColor;
        }

        public event FinderSelectedHandler FinderSelected;
        public delegate void FinderSelectedHandler(object sender, DataRow selected);

        private void Finder_Click(object sender, EventArgs ea)
        {
            // Opens the dialog with searching on, auto-filter off and the linked box's text as the
            // search; FinderSelected fires only on OK.
            if (DialogResult.OK == ShowFormDialog(true, false, this.finderStyle, linkedBox.Text))
            {
                if (FinderSelected != null)
                {
                    FinderSelected(this, this.SelectedRow);
                }
            }
        }

        private string filtersql;

        public string FilterSql
        {
            get { return filtersql; }
            set { filtersql = value; }
        }

        private object fillin;

        public object FillIn
        {
            get { return fillin; }
            set { fillin = value; }
        }	

        public DataRow SelectedRow
        {
            // Reads the row from the dialog most recently built by Bind, so it is meaningful once
            // a dialog has been shown.
            get { return this.ff.SelectedRow; }
        }

        //bind the values to the form
        public void Bind()
        {
            // A new FinderForm2 is created on every call while a table is set, so dialog state is
            // not kept between showings.
            if (this.datasource != null)
            {
                this.ff = new FinderForm2(this.datasource);
                this.ff.dir.Text = this.dir;
            }
        }

        public DialogResult ShowFormDialog()
        {
            return ShowFormDialog(true, false, FinderForm2.FinderStyles.GreatPlains);
        }

        public DialogResult ShowFormDialog(bool allowSearch, bool autoFilter, FinderForm2.FinderStyles finderStyle)
        {
            return ShowFormDialog(allowSearch, autoFilter, finderStyle, "");
        }

        public DialogResult ShowFormDialog(bool allowSearch, bool autoFilter, FinderForm2.FinderStyles finderStyle, string initialSearch)
        {
            // Bind must run first so that the options set below land on the dialog that is then
            // shown modally; with no table there is no dialog to set them on.
            Bind();
            if (this.ff == null)
                throw new ArgumentException("The Finder must be initialized with a datasource before displaying the main form.");
            this.ff.AutoFilter = autoFilter;
            this.ff.AllowFind = allowSearch;
            this.ff.FinderStyle = finderStyle;

            this.ff.SearchString = initialSearch;
            return ff.ShowDialog();
        }

        public void ShowForm()
        {
            Bind();
            if (this.ff == null)
                throw new ArgumentException("The Finder must be initialized with a datasource before displaying the main form.");
            ff.Show();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            Color c = GPUtils.borderColor;

            float wid = 1f;
            if (this.Focused)
            {
                wid = 3f;
            }
            // The pen is 3 wide while focused and 1 otherwise; the rectangle is one pixel smaller
            // than the clip size so its right and bottom edges fall inside it.
            using (Pen pen = new Pen(c, wid))
                e.Graphics.DrawRectangle(pen, 0f, 0f, e.Graphics.ClipBounds.Size.Width - 1, e.Graphics.ClipBounds.Size.Height - 1);
        }

    }
}
