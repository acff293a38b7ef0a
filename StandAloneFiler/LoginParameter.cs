/*
 * A single labeled input row for one login parameter, shown either as a text box (with an optional
 * Browse button that fills it from a file dialog) or as a drop-down list. The constructor chooses
 * the mode by parsing the display name: a name containing "~" is read as
 * "label~TYPE~item;item;...", and DDL is the only type accepted. Value returns the text box text,
 * or the selected index as a string when the drop-down is used. Parameter returns the name passed
 * in.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Syvetix.GSUtils;

namespace Syvetix.StandAloneFiler
{
	public class LoginParameter : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.TextBox tbValue;
		private System.Windows.Forms.Label DisplayLabel;
		private System.Windows.Forms.Button bBrowse;
		private System.Windows.Forms.OpenFileDialog ofdBrowse;
		private System.Windows.Forms.ComboBox cbValue;
		
		private string parameter;
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// For example, "State~DDL~Yes;No" gives the label "State", a drop-down holding Yes and No,
		/// and a Value of "0" until the user changes it; a name with no "~" gives a plain text box.
		/// </summary>
		public LoginParameter(string DisplayName, string ParamName, bool needsBrowse)
		{
			InitializeComponent();
			
			this.parameter = ParamName;
			if(DisplayName.IndexOf("~") == -1)
			{
				DisplayLabel.Text = DisplayName;
				bBrowse.Visible = needsBrowse;
				cbValue.Visible = false;
			}
			else
			{
				tbValue.Visible = false;
				bBrowse.Visible = false;
				int begin = DisplayName.IndexOf("~");
				// The name must contain a closing "~"; with only one, end is -1 and the Substring
				// below throws.
				int end = DisplayName.IndexOf("~", begin + 1);
				
				string ctlLabel = DisplayName.Substring(0, begin);
				string ctlType = DisplayName.Substring(begin + 1, end - begin - 1);
				
				switch (ctlType)
				{
					case "DDL":
						// With a blank label the drop-down takes the full row width from x=8;
						// otherwise it sits to the right of the label at x=152.
						if(ctlLabel.Trim() == string.Empty)
						{
							this.cbValue.Location = new Point(8, 4);
							this.cbValue.Size = new Size(376, 21);
						}
						else
						{
							this.cbValue.Location = new Point(152, 4);
							this.cbValue.Size = new Size(232, 21);
							this.DisplayLabel.Text = ctlLabel;
						}
						this.cbValue.Items.Clear();
						// Split keeps empty entries, so a trailing ";" adds a blank item; it
						// always returns at least one element, so Items[0] exists.
						string[] items = DisplayName.Substring(end + 1).Split(";".ToCharArray());
						for (int i = 0; i < items.Length; i++)
						{
							this.cbValue.Items.Add(items[i]);
						}
						this.cbValue.SelectedItem = this.cbValue.Items[0];
						break;
					default:
						throw new UserFriendlyException("Unknown Parameter Type in input list for SUTA web Automater.");
				}
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tbValue = new System.Windows.Forms.TextBox();
			this.DisplayLabel = new System.Windows.Forms.Label();
			this.bBrowse = new System.Windows.Forms.Button();
			this.ofdBrowse = new System.Windows.Forms.OpenFileDialog();
			this.cbValue = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// tbValue
			// 
			this.tbValue.Location = new System.Drawing.Point(152, 4);
			this.tbValue.Name = "tbValue";
			this.tbValue.Size = new System.Drawing.Size(232, 20);
			this.tbValue.TabIndex = 0;
			this.tbValue.Text = "";
			// 
			// DisplayLabel
			// 
			this.DisplayLabel.Location = new System.Drawing.Point(4, 1);
			this.DisplayLabel.Name = "DisplayLabel";
			this.DisplayLabel.Size = new System.Drawing.Size(148, 31);
			this.DisplayLabel.TabIndex = 1;
			// 
			// bBrowse
			// 
			this.bBrowse.Location = new System.Drawing.Point(384, 4);
			this.bBrowse.Name = "bBrowse";
			this.bBrowse.TabIndex = 2;
			this.bBrowse.Text = "Browse";
			this.bBrowse.Click += new System.EventHandler(this.bBrowse_Click);
			// 
			// cbValue
			// 
			this.cbValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbValue.Location = new System.Drawing.Point(152, 4);
			this.cbValue.Name = "cbValue";
			this.cbValue.Size = new System.Drawing.Size(232, 21);
			this.cbValue.TabIndex = 3;
			// 
			// LoginParameter
			// 
			this.Controls.Add(this.cbValue);
			this.Controls.Add(this.bBrowse);
			this.Controls.Add(this.DisplayLabel);
			this.Controls.Add(this.tbValue);
			this.Name = "LoginParameter";
			this.Size = new System.Drawing.Size(464, 32);
			this.ResumeLayout(false);

		}
		#endregion

		#region Events
		private void bBrowse_Click(object sender, System.EventArgs e)
		{
			// On Cancel the box keeps its current text.
			if(ofdBrowse.ShowDialog() == DialogResult.OK)
			{
				tbValue.Text = ofdBrowse.FileName;
			}
		}
		#endregion

		#region Properties
		public string Value
		{
			get
			{
				// The mode is told apart by visibility, which reports false while any parent is
				// hidden, so this should be read while the row is shown; in drop-down mode the
				// zero-based index is returned rather than the item text, e.g. "1" for the second
				// item.
				if(tbValue.Visible)
				{
					return tbValue.Text;
				}
				else
				{
					return cbValue.SelectedIndex.ToString();
				}
			}
		}
		public string Parameter
		{
			get
			{
				return parameter;
			}
		}
		#endregion
	}
}
