/*
 * Pairs a label with a text box in one strip: the label takes the left TextOffset pixels and the
 * box takes the rest of the width. LockBoxSize chooses which of the two grows when the control is
 * resized, by switching their anchors. The inner TextBox's TextChanged and KeyUp are re-raised as
 * BoxTextChanged and BoxKeyUp with the TextBox itself as sender, which is why PSDFind casts the
 * sender to TextBox.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Syvetix.Controls
{
    /// <summary>
    /// Combines labels and textboxes together to display label/text combos.  Has 
    /// properties for the textbox offset and automatically fills the rest of the space
    /// of the control to the right of the textbox.
    /// </summary>
    public class GPLabelandText : UserControl
    {
        private PictureBox pictureBox1;

        /// <summary>
        /// The default label.
        /// </summary>
        private GPLabel lab;
        
        /// <summary>
        /// The default textbox.
        /// </summary>
        private TextBox tb;

        /// <summary>
        /// The components container used by .Net to access designer components.
        /// </summary>
        private System.ComponentModel.Container components = null;
        
        /// <summary>
        /// The text offset.  Determines how far the textbox is from the end of the label.
        /// </summary>
        private int textOffset = 40;
        
        /// <summary>
        /// Determines if the box's size is locked or not.  If it is locked, it will
        /// resize the label instead of the box.
        /// </summary>
        private bool lockBoxSize = true;
        
        #region .Net hidden code

        /// <summary>
        /// Default constructor.
        /// </summary>
        public GPLabelandText()
        {
            // The designer anchors already match the locked layout that lockBoxSize defaults to,
            // so ResetAnchors is only needed once LockBoxSize is set; TextChanged is attached
            // here, while KeyUp is attached inside InitializeComponent.
            InitializeComponent();

            // Throw the label alignment back to the left one.
            this.lab.TextAlign = ContentAlignment.MiddleLeft;
            
            // Sign in our textbox event.
            tb.TextChanged +=new EventHandler(tb_TextChanged);
        }

        /// <summary>
        /// Gets and sets the text in the label.
        /// </summary>
        public string LabelText
        {
            get { return lab.Text; }
            set { lab.Text = value; }
        }
        
        /// <summary>
        /// Gets and sets the text in the textbox.
        /// </summary>
        public string BoxText
        {
            get { return tb.Text; }
            // Setting a different value raises BoxTextChanged, because the TextBox raises
            // TextChanged.
            set { tb.Text = value; }
        }
        
        /// <summary>
        /// Gets and sets the offset of the textbox.
        /// </summary>
        public int TextOffset
        {
            get
            {
                return textOffset;
            }
            set
            {
                textOffset = value;
                // Lays out from the current Width, so it must be set after the control's size.
                // PSDFind sets Size 438x20 and then TextOffset 60, giving a label 60 pixels wide
                // and a box at x 60 that is 438 - 60 - 2 = 376 pixels wide. From then on the
                // anchors keep the layout during resizes.
                this.tb.Location = new Point(textOffset, tb.Location.Y);
                this.tb.Size = new Size(Width - textOffset - 2, tb.Height);
                this.lab.Size = new Size(textOffset, lab.Height);
            }
        }

        /// <summary>
        /// Gets and sets if the box's size edge is locked to the size of the
        /// back panel.
        /// </summary>
        public bool LockBoxSize
        {
            get { return this.lockBoxSize; }
            set 
            { 
                this.lockBoxSize = value;
                // Reapplies the anchors at once, so the new choice governs the next resize.
                ResetAnchors();
            }
        }

        private void ResetAnchors()
        {
            // When locked, the box is anchored top-right and keeps its width while the label
            // stretches. When unlocked, the label keeps its width and the box stretches, which is
            // how PSDFind's filter box widens with the form.
            if (this.lockBoxSize)
            {
                this.tb.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
                this.lab.Anchor =
                    ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right));
            }
            else
            {
                this.lab.Anchor =
                    ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left));
                this.tb.Anchor =
                    ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right));
            }
        }
        #region direct control
        /// <summary>
        /// The real textbox control itself.
        /// </summary>
        public TextBox ActualTextBox
        {
            get
            {
                // Exposes the inner box directly, so callers can change it without going through
                // this control's properties.
                return tb;
            }
        }

        /// <summary>
        /// The actual label component itself.
        /// </summary>
        public Label ActualLabel
        {
            get
            {
                return lab;
            }
        }
        #endregion
        
        /// <summary>
        /// Disposes the designer components held in the components container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Loads all the gizmo.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lab = new GPLabel();
            this.tb = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(216, 56);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(56, 8);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // lab
            // 
            this.lab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lab.Location = new System.Drawing.Point(0, 0);
            this.lab.Name = "lab";
            this.lab.Size = new System.Drawing.Size(68, 20);
            this.lab.TabIndex = 3;
            this.lab.Text = "gpLabel1";
            this.lab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb
            // 
            this.tb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb.Location = new System.Drawing.Point(68, 0);
            this.tb.Name = "tb";
            this.tb.Size = new System.Drawing.Size(112, 20);
            this.tb.TabIndex = 4;
            this.tb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tb_KeyUp);
            // 
            // GPLabelandText
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(239)))));
            this.Controls.Add(this.tb);
            this.Controls.Add(this.lab);
            this.Controls.Add(this.pictureBox1);
            this.Name = "GPLabelandText";
            this.Size = new System.Drawing.Size(184, 20);
            this.Resize += new System.EventHandler(this.GPLabelandText_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void GPLabelandText_SizeChanged(object sender, System.EventArgs e)
        {
        }

        #region Events
        /// <summary>
        /// Catches the TextChanged event of the box and calls delegate invokes on it.
        /// </summary>
        private void tb_TextChanged(object sender, System.EventArgs e)
        {
            // Passes on the TextBox's own sender and arguments to the handlers, not this control.
            if (this.boxTextChanged != null)
            {
                this.boxTextChanged(sender, e);
            }
        }

        /// <summary>
        /// Attaches to the BoxTextChanged event.
        /// </summary>
        public event EventHandler BoxTextChanged
        {
            add
            {
                this.boxTextChanged += value;
            }
            remove
            {
                this.boxTextChanged -= value;
            }
        }
        
        /// <summary>
        /// The delegate for BoxTextChanged event.
        /// </summary>
        private EventHandler boxTextChanged;

        /// <summary>
        /// Attaches to the BoxKeyUp event.
        /// </summary>
        public event KeyEventHandler BoxKeyUp
        {
            add
            {
                this.boxKeyUp += value;
            }
            remove
            {
                this.boxKeyUp -= value;
            }
        }

        /// <summary>
        /// The delegate for the BoxKeyUp event.
        /// </summary>
        private KeyEventHandler boxKeyUp;

        /// <summary>
        /// Catches the actual TextBox KeyUp event and calls delegate invokes on it.
        /// </summary>
        private void tb_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.boxKeyUp != null)
            {
                // Forwards key releases the same way; PSDFind uses this to catch Escape and
                // Return.
                this.boxKeyUp(sender, e);
            }
        }
        #endregion
    }
}
