/*
 * Shows one missing or invalid value (a CompleteItem) as a sentence saying what needs it, a short
 * hint about the problem and a text box for the user's value. The item constructor builds the
 * "what" sentence from the node name and from ParseStack's reading of the item's stack string. It
 * then picks the hint from the error text and fills the text box. After that, every edit in the
 * box is written straight back into the same item.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTix;

namespace Syvetix.StandAloneFiler
{
	/// <summary>
	/// Summary description for CompletionItemCtrl.
	/// </summary>
	public class CompletionItemCtrl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label labWhat;
		private System.Windows.Forms.TextBox txtValue;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Label labName;
		/// <summary>
		/// The item shown; the constructor reads from it and txtValue_TextChanged writes the edited
		/// text back into its Value.
		/// </summary>
		SyveTix.CompleteItem ci;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CompletionItemCtrl()
		{
			InitializeComponent();
		}

		public CompletionItemCtrl(CompleteItem ci) : this()
		{
			this.ci = ci;
			string verbage = this.ParseStack(ci.StackString);
			
			// Plural is judged only by a trailing "s", which picks "X are required" over "A X is
			// required".
			bool isPlural = ci.NodeName.EndsWith("s");

			string nodeName = "";
			// A space goes before an uppercase letter only when lowercase letters sit on both
			// sides, so "AssessmentRate" becomes "Assessment Rate" while "TaxID" stays as is,
			// because the letter after "I" is uppercase.
			for(int i = 0; i < ci.NodeName.Length; ++i)
			{
				if(char.IsUpper(ci.NodeName[i]) && i-1 >= 0 && char.IsLower(ci.NodeName[i-1])
					&& i+1 < ci.NodeName.Length && char.IsLower(ci.NodeName[i+1]))
				{
					nodeName += " ";
				}
				nodeName += ci.NodeName[i];
			}

			if(isPlural)
			{
				labWhat.Text = nodeName + " are required for " + verbage;
			}
			else
			{
				labWhat.Text = "A " + nodeName + " is required for " + verbage;
			}
			
			// Checks run in order, so a "default value" error or a blank value wins over the
			// numeric and date hints; any other error text is shown unchanged.
			if(ci.Error.IndexOf("default value") != -1 || ci.Value == null || ci.Value.Trim() == string.Empty)
			{
				labName.Text = "No value could be found.";
			}
			else if(ci.Error.IndexOf("round") != -1 || ci.Error.IndexOf("numeric") != -1)
			{
				labName.Text = "This value must be numeric.";
			}
			else if(ci.Error.IndexOf("contain a date") != -1)
			{
				labName.Text = "This value must be a valid date.";
			}
			else
				labName.Text = ci.Error;

			txtValue.Text = ci.Value;
		}

		/// <summary>
		/// Splits the stack on '~' into segments such as "Employee[SSN:123456789]" and turns each
		/// one it can use into a phrase, joining phrases with " from " and ending with a period;
		/// for example "Employee[SSN:123456789]~Company[EIN:123456789]" gives "an Employee with a
		/// SSN of 123-45-6789 from a Company with a EIN of 12-3456789.".
		/// </summary>
		private string ParseStack(string stackstring)
		{
			string rv = string.Empty;

			// first we break out the company/folder descriptions so that it's easier to parse
			string[] breakouts = stackstring.Split('~');

			foreach(string breakout in breakouts)
			{
				if(breakout.Trim() == string.Empty)
					continue;
				string nodePath = null;
				string nodeName = null;
				string[] nodeNameSplit = null;
				string nodeNamePart = null;
				string nodeNamePartValue = null;

				// break out the node name and path
				try
				{
					// A segment without '[' leaves nodePath null and is skipped below.
					if(breakout.IndexOf("[") > -1)
					{
						nodePath = breakout.Substring(0, breakout.IndexOf("["));
						nodeName = breakout.Substring(breakout.IndexOf("["));
						nodeNameSplit = nodeName.Split(':');
						nodeNamePart = nodeNameSplit[0].Replace("[", string.Empty).Trim();
						// Commas are stripped from the value; a segment with no ':' throws here
						// and the empty catch keeps nodePath but leaves part and value null, which
						// leads to the "unknown" wording.
						nodeNamePartValue = nodeNameSplit[1].Replace("]", string.Empty).Replace(",", string.Empty).Trim();
						if(nodeNamePart != string.Empty && nodeNamePartValue != string.Empty)
						{

							// format numbers that are maybe out of place
							if(nodeNamePartValue.Length == 9)
							{
								switch(nodeNamePart.Trim().ToUpper())
								{
									case "EIN":
										nodeNamePartValue = nodeNamePartValue.Insert(2, "-");
										break;
									case "SSN":
										nodeNamePartValue = nodeNamePartValue.Insert(3, "-").Insert(6, "-");
										break;
									case "TIN":
										break;
								}
							}
						}
					}
				}
				catch{}

				// figure out what node name we're getting information for
				if(nodePath == null || nodePath.Trim() == string.Empty)
					continue;
				// Submitter segments never appear in the sentence.
				if(nodePath == "Submitter")
					continue;
				nodePath = nodePath.Trim();
				
				// build the verbage
				if(nodeNamePart == null || nodeNamePart.Trim() == string.Empty ||
					nodeNamePartValue == null || nodeNamePartValue.Trim() == string.Empty)
				{
					// A Company segment without an identifier is dropped, while any other path
					// becomes "an unknown X".
					if(nodePath != "Company")
					{
						if(rv != string.Empty)
							rv += " from ";
						rv += "an unknown " + nodePath;
					}
				}
				else
				{
					if(rv != string.Empty)
						rv += " from ";
					string a = "a";
					// "an" is used only for paths starting with E, O, A or I; every other letter,
					// U included, gets "a".
					if(nodePath.StartsWith("E") || nodePath.StartsWith("O") || 
						nodePath.StartsWith("A") || nodePath.StartsWith("I"))
						a = "an";
					rv += a + " " + nodePath + " with a " + nodeNamePart + " of " + nodeNamePartValue;
				}				
			}

			// If every segment is skipped or the input is empty, the result is just ".".
			rv += ".";
			return rv;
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
			this.labWhat = new System.Windows.Forms.Label();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.labName = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labWhat
			// 
			this.labWhat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labWhat.Location = new System.Drawing.Point(8, 0);
			this.labWhat.Name = "labWhat";
			this.labWhat.Size = new System.Drawing.Size(408, 32);
			this.labWhat.TabIndex = 0;
			this.labWhat.Text = "A Employer Assesment rate iis required for a compnay with EIN 132546874 orchaoeus" +
				"aoth sthoasethasothue sathe suathoesu tahosue ";
			this.labWhat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtValue
			// 
			this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtValue.Location = new System.Drawing.Point(8, 32);
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(136, 20);
			this.txtValue.TabIndex = 2;
			this.txtValue.Text = "";
			this.txtValue.TextChanged += new System.EventHandler(this.txtValue_TextChanged);
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.Color.Black;
			this.splitter1.Cursor = System.Windows.Forms.Cursors.Default;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(0, 55);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(424, 1);
			this.splitter1.TabIndex = 3;
			this.splitter1.TabStop = false;
			// 
			// labName
			// 
			this.labName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labName.ForeColor = System.Drawing.Color.DimGray;
			this.labName.Location = new System.Drawing.Point(152, 32);
			this.labName.Name = "labName";
			this.labName.Size = new System.Drawing.Size(264, 23);
			this.labName.TabIndex = 4;
			this.labName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CompletionItemCtrl
			// 
			this.Controls.Add(this.labName);
			this.Controls.Add(this.txtValue);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.labWhat);
			this.Name = "CompletionItemCtrl";
			this.Size = new System.Drawing.Size(424, 56);
			this.Load += new System.EventHandler(this.CompletionItemCtrl_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Writes each edit into the shared item at once, so whoever holds the CompleteItem sees
		/// the new value without a separate save step.
		/// </summary>
		private void txtValue_TextChanged(object sender, System.EventArgs e)
		{
			ci.Value = txtValue.Text;		
		}

		private void CompletionItemCtrl_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
