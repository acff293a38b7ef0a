/*
 * Shows, checks and stores the submitter's contact name, phone, extension and email as one page of
 * a wizard. Setup fills the text boxes from the shared wizard state's contact info, then lets
 * values from the input XML file override them, and puts the selected e-file option's sub type
 * into the closing instruction. Leaving the page runs every check, collects one line per problem
 * in the red label, and only writes the trimmed values back to the state when no line was added.
 * WizSetupPage must run before WizLeavingPage, since it assigns the state reference both use.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Text.RegularExpressions;
using Syvetix.WizardControl;

namespace Syvetix.Submitter.CommonPages
{
	public class VerifyContactInfo : Syvetix.WizardControl.WizardPage
	{
		private System.Windows.Forms.TextBox tbPhone;
		private System.Windows.Forms.TextBox tbPhoneExt;
		private System.Windows.Forms.TextBox tbEmail;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lbDesc;
		private System.Windows.Forms.Label lbError;
		private System.Windows.Forms.Label lbNextDir;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public VerifyContactInfo()
		{
			InitializeComponent();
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
			this.tbPhone = new System.Windows.Forms.TextBox();
			this.tbPhoneExt = new System.Windows.Forms.TextBox();
			this.tbEmail = new System.Windows.Forms.TextBox();
			this.tbName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lbDesc = new System.Windows.Forms.Label();
			this.lbError = new System.Windows.Forms.Label();
			this.lbNextDir = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// tbPhone
			// 
			this.tbPhone.Location = new System.Drawing.Point(72, 96);
			this.tbPhone.MaxLength = 14;
			this.tbPhone.Name = "tbPhone";
			this.tbPhone.TabIndex = 5;
			this.tbPhone.Text = "";
			// 
			// tbPhoneExt
			// 
			this.tbPhoneExt.Location = new System.Drawing.Point(208, 96);
			this.tbPhoneExt.MaxLength = 6;
			this.tbPhoneExt.Name = "tbPhoneExt";
			this.tbPhoneExt.Size = new System.Drawing.Size(72, 20);
			this.tbPhoneExt.TabIndex = 10;
			this.tbPhoneExt.Text = "";
			// 
			// tbEmail
			// 
			this.tbEmail.Location = new System.Drawing.Point(72, 128);
			this.tbEmail.Name = "tbEmail";
			this.tbEmail.Size = new System.Drawing.Size(208, 20);
			this.tbEmail.TabIndex = 15;
			this.tbEmail.Text = "";
			// 
			// tbName
			// 
			this.tbName.Location = new System.Drawing.Point(72, 64);
			this.tbName.Name = "tbName";
			this.tbName.Size = new System.Drawing.Size(208, 20);
			this.tbName.TabIndex = 0;
			this.tbName.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 23);
			this.label1.TabIndex = 7;
			this.label1.Text = "Name";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 96);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 23);
			this.label2.TabIndex = 8;
			this.label2.Text = "Phone";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(176, 96);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(32, 23);
			this.label3.TabIndex = 9;
			this.label3.Text = "Ext";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(24, 128);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(40, 23);
			this.label4.TabIndex = 10;
			this.label4.Text = "Email";
			// 
			// lbDesc
			// 
			this.lbDesc.Location = new System.Drawing.Point(8, 8);
			this.lbDesc.Name = "lbDesc";
			this.lbDesc.Size = new System.Drawing.Size(488, 40);
			this.lbDesc.TabIndex = 11;
			this.lbDesc.Text = "Please review the contact information below and make any necessary corrections.  " +
				"The contact person is responsible for the accuracy of the electronic submission " +
				"and should be able to resolve any issues which may arise with the submission.";
			// 
			// lbError
			// 
			this.lbError.ForeColor = System.Drawing.Color.Red;
			this.lbError.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.lbError.Location = new System.Drawing.Point(24, 160);
			this.lbError.Name = "lbError";
			this.lbError.Size = new System.Drawing.Size(456, 40);
			this.lbError.TabIndex = 12;
			this.lbError.Text = "Error Text";
			// 
			// lbNextDir
			// 
			this.lbNextDir.Location = new System.Drawing.Point(24, 208);
			this.lbNextDir.Name = "lbNextDir";
			this.lbNextDir.Size = new System.Drawing.Size(456, 23);
			this.lbNextDir.TabIndex = 16;
			this.lbNextDir.Text = "Click Next to submit your electronic return.";
			// 
			// VerifyContactInfo
			// 
			this.Controls.Add(this.lbNextDir);
			this.Controls.Add(this.lbError);
			this.Controls.Add(this.lbDesc);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tbName);
			this.Controls.Add(this.tbEmail);
			this.Controls.Add(this.tbPhoneExt);
			this.Controls.Add(this.tbPhone);
			this.Name = "VerifyContactInfo";
			this.Size = new System.Drawing.Size(500, 375);
			this.StateName = "InternetSubmitterWizardState";
			this.WizDescription = "Is the contact information below correct?";
			this.WizTitle = "Verify Contact Information";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Null until WizSetupPage casts the page's State into it; loadContactInfo and
		/// WizLeavingPage both read it.
		/// </summary>
		CommonSubmitterWizardState ws = null;

		public override string WizGetHelp()
		{
			return "VerifyContactInfo";
		}
		public override void WizSetupPage(Syvetix.WizardControl.NavigationDirection nd)
		{
			ws = (CommonSubmitterWizardState) this.State;
			lbError.Visible = false;
			tbEmail.Text = ws.FilingInfo.ContactInfo.Email;
			tbName.Text = ws.FilingInfo.ContactInfo.Name;
			tbPhone.Text = ws.FilingInfo.ContactInfo.Phone;
			tbPhoneExt.Text = ws.FilingInfo.ContactInfo.PhoneExt;

			// Runs after the state values are copied so that file values win; an attribute missing
			// from a FORMSET element yields null, which leaves that box empty.
			loadContactInfo();

			lbNextDir.Text = "Click 'Next' to submit your " + ws.FilingInfo.SelectedEFileOption.SubType + " return.";
		}

		public override bool WizLeavingPage(Syvetix.WizardControl.NavigationDirection nd)
		{
			lbError.Text = String.Empty;
			if (tbName.Text.Trim() == String.Empty) 
			{
				lbError.Text += "* The name is a required field.\r\n";
			}
			// Accepts an optional parenthesized area code and one optional space, dot or dash
			// between groups, so "(555) 123-4567", "555.123.4567" and "5551234567" all pass.
			if (!Regex.Match(tbPhone.Text.Trim(), @"^((\(\d{3}\))|\d{3})[ .-]?\d{3}[ .-]?\d{4}$").Success) 
			{
				if (tbPhone.Text.Trim() == String.Empty) 
				{
					lbError.Text += "* The phone number is a required field.\r\n";
				}
				else 
				{
					lbError.Text += "* Please specify a valid phone number.\r\n";
				}
			}
			// Zero to six letters or digits, so an empty extension passes and the field is
			// optional.
			if (!Regex.Match(tbPhoneExt.Text.Trim(),@"^[A-Za-z0-9]{0,6}$").Success) 
			{
				lbError.Text += "* Please specify a valid extension.\r\n";
			}
			if (tbEmail.Text == null || tbEmail.Text.Trim() == String.Empty) 
			{
				lbError.Text += "* The email address is a required field.\r\n";
			}
			else 
			{
				tbEmail.Text = tbEmail.Text == null ? String.Empty : tbEmail.Text.Trim();
				int iAtChar = tbEmail.Text.IndexOf("@");
				int iDotChar = iAtChar > -1 ? tbEmail.Text.LastIndexOf(".") : -1;
				if (iAtChar < 1 || iDotChar == -1 || iDotChar - 1 <= iAtChar || iDotChar == tbEmail.Text.Length - 1)  
				{
					lbError.Text += "* Please specify a valid email address.\r\n";
				}
			}

			// The label's visibility doubles as the pass or fail flag that is returned below.
			lbError.Visible = lbError.Text.Trim() != String.Empty;
			if (!lbError.Visible)
			{
				// store stuff
				ws.FilingInfo.ContactInfo.Name = tbName.Text.Trim();
				ws.FilingInfo.ContactInfo.Phone = tbPhone.Text.Trim();
				ws.FilingInfo.ContactInfo.PhoneExt = tbPhoneExt.Text.Trim();
				ws.FilingInfo.ContactInfo.Email = tbEmail.Text.Trim();
		
			}

			return !lbError.Visible;
		}

		/// <summary>
		/// Reads the file forward and stops at the first element whose upper-cased name contains
		/// FORMSET (values taken from its attributes) or whose name is exactly Contact (values
		/// taken from the Value attribute of named child elements).
		/// </summary>
		private void loadContactInfo()
		{
			if (File.Exists(ws.FilingInfo.InputXML))
			{
				XmlTextReader tr = new XmlTextReader(ws.FilingInfo.InputXML);
				tr.XmlResolver = null;
				while(tr.Read())
				{
					if (tr.NodeType == System.Xml.XmlNodeType.Element)
					{
						// is it folm set
						if (tr.Name.ToUpper().IndexOf("FORMSET") != -1)
						{
							tbName.Text = tr.GetAttribute("ContactName");
							tbPhone.Text = tr.GetAttribute("ContactPhone");
							tbPhoneExt.Text = tr.GetAttribute("ContactPhoneExt");
							tbEmail.Text = tr.GetAttribute("ContactEmail");
							break;
						}
						// the payroll data XML holds the submitter's contact as Contact/ContactName etc. with Values
						if (tr.Name == "Contact")
						{
							// ReadNode consumes the whole Contact subtree; text children fall
							// through the switch because their names match no case.
							XmlNode contact = new XmlDocument().ReadNode(tr);
							foreach (XmlNode field in contact.ChildNodes)
							{
								switch (field.Name)
								{
									case "ContactName": tbName.Text = field.Attributes["Value"].Value; break;
									case "ContactPhone": tbPhone.Text = field.Attributes["Value"].Value; break;
									case "ContactPhoneExt": tbPhoneExt.Text = field.Attributes["Value"].Value; break;
									case "ContactEmail": tbEmail.Text = field.Attributes["Value"].Value; break;
								}
							}
							break;
						}
					}
				}
				tr.Close();
			}
		}
	}
}
