/*
 * Shows the description of a chosen PSD code beside a find button, and clicking either one opens a
 * PSDFind dialog. The dialog is filled from a code-to-description dictionary held statically and
 * shared by every instance. After the dialog closes, a changed code is stored, shown in the label
 * and reported through PSDCodeChanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Syvetix.Controls
{
	/// <summary>
	/// Summary description for PSDFinder.
	/// </summary>
	public class PSDFinder : System.Windows.Forms.UserControl
	{

		#region designer
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lbPSDDescription;
        private Button btnFind;
		private PSDChangedEventHandler psdCodeChanged;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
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
        #endregion
		
        private void InitializeComponent()
        {
            this.lbPSDDescription = new System.Windows.Forms.Label();
            this.btnFind = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbPSDDescription
            // 
            this.lbPSDDescription.BackColor = System.Drawing.Color.White;
            this.lbPSDDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbPSDDescription.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbPSDDescription.Location = new System.Drawing.Point(0, 0);
            this.lbPSDDescription.Name = "lbPSDDescription";
            this.lbPSDDescription.Size = new System.Drawing.Size(272, 22);
            this.lbPSDDescription.TabIndex = 2;
            this.lbPSDDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbPSDDescription.Click += new System.EventHandler(this.lblFind_Click);
            // 
            // btnFind
            // 
            this.btnFind.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFind.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.Image = global::Syvetix.Controls.Properties.Resources.FinderWithoutBorder;
            this.btnFind.Location = new System.Drawing.Point(272, 0);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(27, 22);
            this.btnFind.TabIndex = 3;
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // PSDFinder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.lbPSDDescription);
            this.Name = "PSDFinder";
            this.Size = new System.Drawing.Size(300, 22);
            this.ResumeLayout(false);
        }

		public event PSDChangedEventHandler PSDCodeChanged
		{
			add
			{
				this.psdCodeChanged += value;
			}
			remove
			{
				this.psdCodeChanged -= value;
			}
		}

		/// <summary>
		/// Static, so calling InitializeWithPSDCodes on any instance supplies the codes for all of
		/// them.
		/// </summary>
		private static Dictionary<string, string> hashPSDCodeIDToDescription;

		public enum PSDTypes
		{
			Work,
			Home
		}

		public PSDTypes PSDTypeToFind { get; set; }

		public string PSDCode { get; set; }
		public string PSDDescription { get { return lbPSDDescription.Text; } }

		public bool AlreadyHasAllPSDCodes
		{
			// True only once a dictionary with at least one entry has been supplied; an empty or
			// missing one reads as false.
			get { return hashPSDCodeIDToDescription != null && hashPSDCodeIDToDescription.Count > 0; }
		}
		public void InitializeWithPSDCodes(Dictionary<string,string> hashPSDCodesCodeIDToName)
		{
			hashPSDCodeIDToDescription = hashPSDCodesCodeIDToName;
		}

		public PSDFinder()
		{
			InitializeComponent();
			lbPSDDescription.Text = "";
		}

		private void btnFind_Click(object sender, EventArgs e)
		{
            using (var firm = new Syvetix.Controls.PSDFindForm.PSDFind())
            {
                firm.ClearItems();
                firm.AddItems(hashPSDCodeIDToDescription);

                firm.ShowDialog();

                // The code and label change when a code was picked and it differs from the current
                // one; a dialog left without picking holds no code. The using block disposes the
                // dialog afterwards.
                if (firm.PSDCode != null && firm.PSDCode != PSDCode)
                {
                    PSDCode = firm.PSDCode;
                    lbPSDDescription.Text = firm.PSDDescription;
                    if (psdCodeChanged != null)
                        psdCodeChanged(this, firm.PSDCode, firm.PSDDescription);
                }
            }
		}
		
		private void lblFind_Click(object sender, EventArgs e)
		{
            // A click on the description label opens the same dialog as the button.
            btnFind_Click(null, null);
		}
    }
}
