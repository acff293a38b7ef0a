/*
 * Loads the CompleteItem array from the list file once, in the constructor, and shows a
 * CompletionItemCtrl for each item that still needs a value, stacked top to bottom. OK writes that
 * same item array back over the file, and Cancel writes nothing. CanBeShown tells the caller
 * whether opening the dialog is worthwhile.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using SyveTix;

namespace Syvetix.StandAloneFiler
{
	/// <summary>
	/// Asks for the values that the last build of a filing found missing or wrong (its completelist.xml): one
	/// CompletionItemCtrl per item. OK saves the entered values to the list, which the next build puts in
	/// the file.
	/// </summary>
	public class CompleteForm : System.Windows.Forms.Form
	{
		private string listFile;
		private CompleteItem[] items;
		private System.Windows.Forms.Panel panItems;
		private System.Windows.Forms.Label labIntro;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public CompleteForm(string listFile)
		{
			this.listFile = listFile;
			// The file must exist and hold an XML-serialized CompleteItem array, or construction
			// throws before any control is built.
			using (FileStream fs = new FileStream(listFile, FileMode.Open, FileAccess.Read))
			{
				items = (CompleteItem[])new XmlSerializer(typeof(CompleteItem[])).Deserialize(fs);
			}
			InitializeComponent();
			int top = 0;
			foreach (CompleteItem ci in items)
			{
				if (ToComplete(ci))
				{
					CompletionItemCtrl ctrl = new CompletionItemCtrl(ci);
					ctrl.Location = new Point(0, top);
					panItems.Controls.Add(ctrl);
					top += ctrl.Height;
				}
			}
		}

		/// <summary>
		/// There are values to enter, and no critical error that no value can mend.
		/// </summary>
		public bool CanBeShown
		{
			get
			{
				bool any = false;
				foreach (CompleteItem ci in items)
				{
					// One critical item with a positive quantity vetoes the dialog, even when
					// other items could be filled in.
					if (ci.Quantity > 0 && ci.Error == "CRITICAL")
						return false;
					any |= ToComplete(ci);
				}
				return any;
			}
		}

		private static bool ToComplete(CompleteItem ci)
		{
			return ci.Quantity > 0 && ci.Error != "CRITICAL";
		}

		private void InitializeComponent()
		{
			this.labIntro = new System.Windows.Forms.Label();
			this.panItems = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labIntro
			// 
			this.labIntro.Location = new System.Drawing.Point(8, 8);
			this.labIntro.Name = "labIntro";
			this.labIntro.Size = new System.Drawing.Size(440, 32);
			this.labIntro.Text = "Some information your electronic file needs is missing or incorrect.  Enter it below and press OK to rebuild the file.";
			// 
			// panItems
			// 
			this.panItems.AutoScroll = true;
			this.panItems.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panItems.Location = new System.Drawing.Point(8, 44);
			this.panItems.Name = "panItems";
			this.panItems.Size = new System.Drawing.Size(448, 256);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(296, 308);
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(380, 308);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			// 
			// CompleteForm
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(464, 340);
			this.Controls.Add(this.labIntro);
			this.Controls.Add(this.panItems);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CompleteForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Provide Missing Information";
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// FileMode.Create truncates the list, so the whole array is rewritten, including items
			// that were never shown.
			using (FileStream fs = new FileStream(listFile, FileMode.Create))
			{
				new XmlSerializer(typeof(CompleteItem[])).Serialize(fs, items);
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
