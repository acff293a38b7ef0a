/*
 * Provides a list column whose header is a link label with a small image button on its right.
 * Clicking the link or the image passes the list's focused row and focused cell to separate
 * handlers given at construction. It stores width, item type and format for the owning list, finds
 * its index from its position in the parent, and shows itself as marked with a bold font. A frame
 * panel in the shared border colour shows through narrow gaps around and between the label and the
 * image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Syvetix.Controls
{
    public class GPListLinkColumn : UserControl, IGPListColumn
    {
        private System.Windows.Forms.Panel backpan;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel lText;
        private System.ComponentModel.Container components = null;
        private EventHandler columnHeaderClicked;
        private bool marked;
        private int specifiedWidth;
        private GPListColumnEventHandler onButton;
        private GPListColumnEventHandler onLink;
        private GPListFormat format;

        private GPListItemTypes itemType;
        private GPList list;
        private bool sort;

        /// <summary>
        /// Parameterless constructor for designer use; it leaves the name, handlers, width and item
        /// type unset.
        /// </summary>
        public GPListLinkColumn()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        public void SetToolTip(ToolTip tt, string desc)
        {
            tt.SetToolTip(lText, desc);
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

        public bool Marked
        {
            get
            {
                return marked;
            }

            set
            {
                marked = value;
                GPListPlainColumn.SetMarkedFont(lText, marked, this.Font);
            }
        }

        public string ColumnText
        {
            get
            {
                return this.lText.Text;
            }
        }

        public int ColumnIndex
        {
            get
            {
                return Parent.Controls.IndexOf(this);
            }
        }

        public int SpecifiedWidth
        {
            get
            {
                return this.specifiedWidth;
            }
        }

        /// <summary>
        /// Colours the label and the image but not the frame panel, so the border colour still
        /// shows through the gaps.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return this.lText.BackColor;
            }
            set
            {
                lText.BackColor = value;
                pictureBox1.BackColor = value;
            }
        }

        public GPListFormat Format
        {
            get { return format; }
            set { format = value; }
        }

        public GPListLinkColumn(string name, GPListColumnEventHandler onButton, GPListColumnEventHandler onLink, int width, GPListItemTypes itemType, GPListFormat format)
            : this(name, onButton, onLink, width, itemType)
        {
            this.format = format;
        }

        /// <summary>
        /// The name becomes both the control Name and the link's visible text.
        /// </summary>
        public GPListLinkColumn(string name, GPListColumnEventHandler onButton, GPListColumnEventHandler onLink, int width, GPListItemTypes itemType)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            this.Name = name;
            this.lText.Text = name;
            this.onLink = onLink;
            this.onButton = onButton;
            this.specifiedWidth = width;
            this.itemType = itemType;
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

        /// <summary>
        /// In the 117 by 20 panel the label covers x 1 to 95 and the image x 97 to 114, leaving
        /// strips of panel colour at x 0, x 96 and x 115 to 116 as frame and divider; the image is
        /// read from this type's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager res = new ResourceManager(typeof(GPListLinkColumn));

            this.backpan = new System.Windows.Forms.Panel();
            this.lText = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.backpan.SuspendLayout();
            this.SuspendLayout();
            // 
            // backpan
            // 
            this.backpan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(158)))), ((int)(((byte)(189)))));
            this.backpan.Controls.Add(this.lText);
            this.backpan.Controls.Add(this.pictureBox1);
            this.backpan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backpan.Location = new System.Drawing.Point(0, 0);
            this.backpan.Name = "backpan";
            this.backpan.Size = new System.Drawing.Size(117, 20);
            this.backpan.TabIndex = 4;
            // 
            // lText
            // 
            this.lText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lText.Location = new System.Drawing.Point(1, 1);
            this.lText.Name = "lText";
            this.lText.Size = new System.Drawing.Size(95, 18);
            this.lText.TabIndex = 1;
            this.lText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lText.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lText_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.Goldenrod;
            this.pictureBox1.Image = ((System.Drawing.Image)(res.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(97, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(18, 18);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // GPListLinkColumn
            // 
            this.Controls.Add(this.backpan);
            this.Name = "GPListLinkColumn";
            this.Size = new System.Drawing.Size(117, 20);
            this.Load += new System.EventHandler(this.GPListLinkColumn_Load);
            this.backpan.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public GPList List
        {
            get { return list; }
            set { list = value; }
        }

        private void lText_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // With no focused row the column index passed is -1; List must be set before the link
            // is clicked.
            GPListRow r = list.Rows.FocusedRow;
            int fcol = r == null ? -1 : r.FocusedColumnIndex;
            onLink(this, r, fcol);
            if (sort)
                columnHeaderClicked(this, null);
        }

        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            // The image click does nothing when no button handler was given.
            if (onButton != null)
            {
                GPListRow r = list.Rows.FocusedRow;
                int fcol = r == null ? -1 : r.FocusedColumnIndex;
                onButton(this, r, fcol);
            }
        }

        private void GPListLinkColumn_Load(object sender, EventArgs e)
        {
            // Runs when the control first loads, so a BackColor set earlier is replaced by the
            // parent's colour on the label, but not on the image.
            if (Parent != null)
                this.lText.BackColor = this.Parent.BackColor;
        }

        string IGPListColumn.Name
        {
            get { return Name; }
        }
    }
}
