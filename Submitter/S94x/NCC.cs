/*
 * Collects a name control code of up to four characters for each company in a 94x filing.
 * WizSetupPage builds one text-box row per company, either from BusinessName1 elements in the
 * output e-file or, for a 941 or 940 with no output file name, from records fetched for the filing
 * snapshot through Form94xWebService. GetNCCs then prefills empty rows from codes saved in
 * nccs2.dat. WizLeavingPage validates the rows and writes the codes into the e-file or sends them
 * to the service; on success, StoreNCCs saves them back to that file. The rows in
 * panMultiCompanyNCC are the state these steps share.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Syvetix.WizardControl;
using Syvetix.GSUtils;
using Syvetix.StandAloneFiler;
using Syvetix.StandAloneFiler.Form94xWebServiceSpace;
using System.Xml;
using System.IO;
using System.Collections.Generic;

namespace Syvetix.Submitter.S94x
{
	/// <summary>
	/// Each row is a Panel holding a Label and a TextBox. The TextBox Tag identifies the company:
	/// it is the name string in e-file mode and an UpdatedBusinessNameControlCode record in
	/// snapshot mode.
	/// </summary>
	public class NCC : WizardPage
	{
		private System.Windows.Forms.Label lbDesc;
		/// <summary>
		/// Assigned in WizSetupPage, and every other method reads it, so they all depend on setup
		/// having run first.
		/// </summary>
		private Submitter94xWizardState ws=null;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lbError;
		private System.Windows.Forms.LinkLabel linkNCC;
		private Hashtable StoredNCCs = new Hashtable();
		private System.Windows.Forms.Panel panMultiCompanyNCC;
        /// <summary>
        /// Saved codes, keyed first by registration TheirID and then by the row's company key
        /// (CompanyID in snapshot mode, company name in e-file mode).
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> NCCs = new Dictionary<string, Dictionary<string, string>>();
        private const string EFP94xWebKey = "YOUR_94X_WEB_SERVICE_KEY";
        private const string oldnccs = "\\nccs.dat";
        private const string newNCCsFileName = "\\nccs2.dat";

        private UpdatedBusinessNameControlCode[] BNCsForUpdate;

		public NCC()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}
		
		public override string WizGetHelp()
		{
			return "BusinessNameControl";
		}
	
		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NCC));
            this.lbDesc = new System.Windows.Forms.Label();
            this.lbError = new System.Windows.Forms.Label();
            this.linkNCC = new System.Windows.Forms.LinkLabel();
            this.panMultiCompanyNCC = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lbDesc
            // 
            this.lbDesc.Location = new System.Drawing.Point(8, 16);
            this.lbDesc.Name = "lbDesc";
            this.lbDesc.Size = new System.Drawing.Size(472, 72);
            this.lbDesc.TabIndex = 11;
            this.lbDesc.Text = resources.GetString("lbDesc.Text");
            // 
            // lbError
            // 
            this.lbError.ForeColor = System.Drawing.Color.Red;
            this.lbError.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lbError.Location = new System.Drawing.Point(16, 192);
            this.lbError.Name = "lbError";
            this.lbError.Size = new System.Drawing.Size(472, 56);
            this.lbError.TabIndex = 12;
            // 
            // linkNCC
            // 
            this.linkNCC.Location = new System.Drawing.Point(326, 53);
            this.linkNCC.Name = "linkNCC";
            this.linkNCC.Size = new System.Drawing.Size(52, 23);
            this.linkNCC.TabIndex = 16;
            this.linkNCC.TabStop = true;
            this.linkNCC.Text = "click here";
            this.linkNCC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkNCC_LinkClicked);
            // 
            // panMultiCompanyNCC
            // 
            this.panMultiCompanyNCC.AutoScroll = true;
            this.panMultiCompanyNCC.Location = new System.Drawing.Point(8, 101);
            this.panMultiCompanyNCC.Name = "panMultiCompanyNCC";
            this.panMultiCompanyNCC.Size = new System.Drawing.Size(480, 131);
            this.panMultiCompanyNCC.TabIndex = 17;
            this.panMultiCompanyNCC.Visible = false;
            // 
            // NCC
            // 
            this.Controls.Add(this.panMultiCompanyNCC);
            this.Controls.Add(this.linkNCC);
            this.Controls.Add(this.lbError);
            this.Controls.Add(this.lbDesc);
            this.Name = "NCC";
            this.Size = new System.Drawing.Size(500, 375);
            this.StateName = "InternetSubmitterWizardState";
            this.WizDescription = "Is the contact information below correct?";
            this.WizTitle = "Verify Contact Information";
            this.ResumeLayout(false);

        }
		
		#endregion
		
		public override void WizSetupPage(NavigationDirection nd)
		{
			ws = (Submitter94xWizardState)this.State;
			this.lbError.Text="";
			this.panMultiCompanyNCC.Visible=false;
			// Next is enabled first, so that only a duplicate company name or a failed load during
			// this setup leaves it disabled.
			this.WizButtonsEnableNext();

			//Get the companies for multi-company
			this.panMultiCompanyNCC.Controls.Clear();
			// The return value, which says whether more than one company was found, is ignored;
			// the panel is shown either way.
			MultiCompanySetup();

			// Must follow MultiCompanySetup, because it fills the text boxes that call creates.
			this.GetNCCs();

			this.panMultiCompanyNCC.Visible=true;
		}

		/// <summary>
		/// Snapshot mode applies when SubType is 941 or 940 and OutputFileName has no file-name
		/// part; for example, an empty OutputFileName gives an empty Path.GetFileName. Otherwise
		/// e-file mode applies. Returns true only when more than one row was built.
		/// </summary>
		private bool MultiCompanySetup()
		{
			if((ws.FilingInfo.SubType=="941" || ws.FilingInfo.SubType=="940") && Path.GetFileName(ws.FilingInfo.OutputFileName)==string.Empty)
				return MultiSetupFromSnapShot();
			else
				return MultiSetupFromEFile();
		}

		private bool MultiSetupFromEFile()
		{
			Hashtable companySet = new Hashtable();

			try
			{
				string OutputFile = null;

				using (StreamReader sr = new StreamReader(ws.FilingInfo.OutputFileName)) 
				{
					OutputFile = sr.ReadToEnd(); 
				}

				// The lazy group stops at the first closing tag, so each BusinessName1 element
				// yields one match.
				string companyRegex = "<BusinessName1>(?<Name>.*?)</BusinessName1>";

				System.Text.RegularExpressions.MatchCollection mc = System.Text.RegularExpressions.Regex.Matches(OutputFile, companyRegex);
				foreach(System.Text.RegularExpressions.Match m in mc)
				{
					// Docking lays out the last-added control first. Because the loop adds rows in
					// document order, the last company in the file appears at the top, and the
					// Label, added after its TextBox, takes the left edge.
					Panel p = new Panel();
					p.Dock = DockStyle.Top;
					p.Height=30;
					Label name = new Label();
					name.Width=220;
					name.Text=m.Groups["Name"].Value;
					name.TextAlign=ContentAlignment.MiddleLeft;
					name.Dock=DockStyle.Left;
					
					TextBox ncc = new TextBox();
					ncc.Tag=name.Text;
					ncc.Width=80;
					ncc.CharacterCasing = CharacterCasing.Upper;
					ncc.MaxLength = 4;
					ncc.Dock=DockStyle.Left;
					p.Controls.Add(ncc);
					p.Controls.Add(name);
					// The duplicate check runs after the row is built but before it is added, and
					// returning here leaves the rows added so far in the panel.
					if(companySet.Contains(name.Text))
					{
						this.lbError.Text="You may not have more than one company named '"+name.Text+ "'.  Please correct this problem before continuing.";
						this.WizButtonsDisableNext();
						return false;
					}
					else
					{
						companySet.Add(name.Text, null);
						panMultiCompanyNCC.Controls.Add(p);
					}
				}
				return mc.Count>1;

			}
			catch(Exception ex)
			{
				// A missing or unreadable file is only logged; no message is shown and Next stays
				// enabled.
				Logger.WriteToLog(ex,"Error getting companies for NCC stuff with multi-company.");
			}
			return false;
		}

		private bool MultiSetupFromSnapShot()
		{
			int parentCompanyId = ws.RegistrationInfo.ParentCompanyID;
			string theirId = ws.RegistrationInfo.TheirID;
			DateTime repDate = ws.FilingInfo.RepDate;
			int filingCode=12;
			if(ws.FilingInfo.SubType=="940") filingCode=5;
			try
			{
				Form94xWebService client = new Form94xWebService();
				// The snapshot id must be looked up before the codes to update can be fetched with
				// it.
				int snapShotId = client.GetExistingFilingSnapshotID(EFP94xWebKey,parentCompanyId,theirId,filingCode,repDate);
				this.BNCsForUpdate = client.GetBusinessNameControlCodesToUpdate(EFP94xWebKey,snapShotId,parentCompanyId,theirId,filingCode,repDate);
				base.SuspendLayout();
				// Rows are added from the last record to the first. Since the last-added
				// Top-docked panel is laid out first, record 0 ends up at the top and the rows
				// read in array order.
				for(int i = BNCsForUpdate.Length-1; i >= 0; i--)
				{
					UpdatedBusinessNameControlCode bnc = BNCsForUpdate[i];
					Panel p = new Panel();
					p.Dock = DockStyle.Top;
					p.Height=30;
					p.TabIndex = i+30;
					Label name = new Label();
					name.Width=220;
					name.Text=bnc.CompanyName;
					name.TextAlign=ContentAlignment.MiddleLeft;
					name.Dock=DockStyle.Left;
					
					TextBox ncc = new TextBox();
					// The Tag holds the record itself, so injection can set its code, and GetNCCs
					// and StoreNCCs can read its CompanyID.
					ncc.Tag=bnc; 
					ncc.Width=80;
					ncc.CharacterCasing = CharacterCasing.Upper;
					ncc.MaxLength = 4;
					ncc.Dock=DockStyle.Left;
					ncc.TabIndex = i+40;
					ncc.TabStop = true;
						
					p.Controls.Add(ncc);
					p.Controls.Add(name);
					panMultiCompanyNCC.Controls.Add(p);
				}
				base.ResumeLayout();
				return BNCsForUpdate.Length>1;

			}
			catch(Exception ex)
			{
				Logger.WriteToLog(ex,"Error getting companies for NCC stuff with multi-company.");
				base.ResumeLayout();
				// An empty array lets InjectNCCsIntoSnapShot build its dictionary without a null
				// reference if the page is left later.
				if(this.BNCsForUpdate==null)
					this.BNCsForUpdate = new UpdatedBusinessNameControlCode[0];
				this.lbError.Text="The companies for your filing could not be loaded.  Please try again later.";
				this.WizButtonsDisableNext();
			}
			return false;
		}

		private bool InjectNCCs()
		{
			if((ws.FilingInfo.SubType=="941" || ws.FilingInfo.SubType=="940") && Path.GetFileName(ws.FilingInfo.OutputFileName)==string.Empty)
				return InjectNCCsIntoSnapShot();
			else
				return InjectNCCsIntoEFile();
		}

		private bool InjectNCCsIntoEFile()
		{

			try
			{
				string OutputFile=null;

				using (StreamReader sr = new StreamReader(ws.FilingInfo.OutputFileName)) 
				{
					OutputFile = sr.ReadToEnd(); 
				}

				int ind;
				// Removes every existing BusinessNameControl element. Each pass cuts from the
				// first opening tag through the end of the first closing tag, so
				// <A><BusinessNameControl>AB</BusinessNameControl></A> becomes <A></A>.
				while( (ind= OutputFile.IndexOf("<BusinessNameControl")) != -1)
				{
					int ind2 = OutputFile.IndexOf("/BusinessNameControl>")+"/BusinessNameControl>".Length;
					OutputFile=OutputFile.Remove(ind,ind2-ind);
				}

				int numErrors = 0;
				foreach (Panel p in panMultiCompanyNCC.Controls)
				{
					foreach (Control c in p.Controls)
					{
						TextBox t = c as TextBox;
						if(t !=null)
						{
							// Failures are counted but the loop keeps going, so lbError ends up
							// showing only the last failure.
							if(t.Text==null || t.Text.Length==0)
							{
								this.lbError.Text="Please enter your Name Control Code " +(t.Tag!=null?" for "+t.Tag.ToString():"")+ " before continuing.";
								numErrors++;
							}
							else if(t.Text.IndexOf(" ") != -1)
							{
								this.lbError.Text="Your Name Control Code " +(t.Tag!=null?" for "+t.Tag.ToString():"")+ " must not contain any spaces.";
								numErrors++;
							}
							else
							{
								// With a Tag, the pattern includes the name and its preceding '>',
								// so only that company's element matches. For example, Tag ACME
								// with code ACM turns >ACME</BusinessName1> into
								// >ACME</BusinessName1><BusinessNameControl>ACM</BusinessNameControl>.
								string replace = "</BusinessName1>";
								string newString = "</BusinessName1><BusinessNameControl>"+System.Security.SecurityElement.Escape(t.Text)+"</BusinessNameControl>";

								if(t.Tag !=null)
								{
									replace=">"+t.Tag.ToString()+replace;
									newString=">"+t.Tag.ToString()+newString;
								}


								OutputFile=OutputFile.Replace(replace,newString);
							}
						}
					}
				}

				// The file is rewritten even when some boxes failed, and the false return then
				// keeps the wizard on this page.
				using(StreamWriter sw = new StreamWriter(ws.FilingInfo.OutputFileName))
					sw.Write(OutputFile);

				return numErrors==0;
			}
			catch(Exception ex)
			{
				Logger.WriteToLog(ex,"Error adding NCC to 941.xml for submission.");
				// Any exception becomes a UserFriendlyException; false is returned only for
				// validation failures.
				throw new UserFriendlyException("Your 941 could not be submitted because the " + GeneralProperties.GlobalThemeInfo.ProductName + " encountered a problem while finalizing your submission.");
			}
		}

		private bool InjectNCCsIntoSnapShot()
		{
			int parentCompanyId = ws.RegistrationInfo.ParentCompanyID;
			string theirId = ws.RegistrationInfo.TheirID;
			DateTime repDate = ws.FilingInfo.RepDate;
			int filingCode=12;
			if(ws.FilingInfo.SubType=="940") filingCode=5;

			Dictionary<string,UpdatedBusinessNameControlCode> bncDict = new Dictionary<string, UpdatedBusinessNameControlCode>();

			// Dictionary.Add throws on two records with the same CompanyID, and because this runs
			// before the try, that exception is not converted.
			foreach(var bnc in this.BNCsForUpdate)
				bncDict.Add(bnc.CompanyID,bnc);

			try
			{
				Form94xWebService client = new Form94xWebService();
				int snapShotId = client.GetExistingFilingSnapshotID(EFP94xWebKey,parentCompanyId,theirId,filingCode,repDate);

				int numErrors = 0;
				foreach (Panel p in panMultiCompanyNCC.Controls)
				{
					foreach (Control c in p.Controls)
					{
						TextBox t = c as TextBox;
						if(t !=null)
						{
							if(t.Text==null || t.Text.Length==0)
							{
								this.lbError.Text="Please enter your Name Control Code " +(t.Tag!=null?" for "+((UpdatedBusinessNameControlCode)t.Tag).CompanyName:"")+ " before continuing.";
								numErrors++;
							}
							else if(t.Text.IndexOf(" ") != -1)
							{
								this.lbError.Text="Your Name Control Code " +(t.Tag!=null?" for "+((UpdatedBusinessNameControlCode)t.Tag).CompanyName:"")+ " must not contain any spaces.";
								numErrors++;
							}
							else
							{
								// This assignment compiles only because the record type is a
								// class, so the dictionary entry is the same object as the
								// BNCsForUpdate element that is sent below.
								bncDict[((UpdatedBusinessNameControlCode)t.Tag).CompanyID].BusinessNameControlCode=t.Text;
							}
						}
					}
				}

				// The whole array is sent even when some boxes failed validation; the records for
				// those boxes keep the codes they were fetched with.
				client.UpdateBusinessNameControlCodes(EFP94xWebKey,snapShotId,parentCompanyId,theirId,filingCode,repDate,BNCsForUpdate);

				return numErrors==0;
			}
			catch(Exception ex)
			{
				Logger.WriteToLog(ex,"Error adding NCC to 941.xml for submission.");
				throw new UserFriendlyException("Your 941 could not be submitted because the " + GeneralProperties.GlobalThemeInfo.ProductName + " encountered a problem while finalizing your submission.");
			}
		}

		/// <summary>
		/// Runs for every navigation direction, so going back also writes the codes and is blocked
		/// by an empty or spaced code. Codes are stored only after injection succeeds.
		/// </summary>
		public override bool WizLeavingPage(NavigationDirection nd)
		{
			this.lbError.Text=string.Empty;

			if(this.InjectNCCs())
			{
				StoreNCCs();
				return true;
			}
			else
				return false;
		}

		private void linkNCC_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("iexplore.exe","http://www.vendor.example/pub/downloads/documentation/NameControlCode.pdf");
			}
			catch(Exception ex)
			{
				Logger.WriteToLog(ex,"Error launching NCC pdf.");
			}
		}

		/// <summary>
		/// Resets all the text boxes to their stored NCCs
		/// </summary>
		private void GetNCCs()
		{
            //First, try to get the NCCs that have been kepts as EFile Id's
            try
            {
                if (File.Exists(GeneralProperties.GSCDataDirectory + newNCCsFileName))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    using (FileStream fs = new FileStream(GeneralProperties.GSCDataDirectory + newNCCsFileName, FileMode.Open))
                    {
                        XmlReaderSettings settings = new XmlReaderSettings();
                        settings.DtdProcessing = DtdProcessing.Prohibit;
                        settings.XmlResolver = null;
                        using (XmlReader reader = XmlReader.Create(fs, settings))
                            doc.Load(reader);
                    }

                    // Parsing into a separate dictionary and swapping it in at the end means a
                    // failure part way through leaves NCCs unchanged.
                    Dictionary<string, Dictionary<string, string>> loaded = new Dictionary<string, Dictionary<string, string>>();
                    foreach (XmlElement registration in doc.DocumentElement.SelectNodes("Registration"))
                    {
                        Dictionary<string, string> codes = new Dictionary<string, string>();
                        foreach (XmlElement company in registration.SelectNodes("Company"))
                            codes[company.GetAttribute("TaxId")] = company.GetAttribute("Code");
                        loaded[registration.GetAttribute("Id")] = codes;
                    }
                    NCCs = loaded;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(ex, "Error serializing the BNCs");
            }
			
			//Now fill in any NCCs that are null
			foreach(Panel p in panMultiCompanyNCC.Controls)
			{
				foreach(Control c in p.Controls)
				{
					TextBox t = c as TextBox;
					if(t !=null)
					{
						if(t.Text=="" && t.Tag !=null)
						{
							string TaxId = string.Empty;

							if(t.Tag is UpdatedBusinessNameControlCode)
							{
								TaxId=((UpdatedBusinessNameControlCode)t.Tag).CompanyID;
							}
							else
							{
								TaxId = t.Tag.ToString();
							}

                            // The current registration's code wins; otherwise the first other
                            // registration holding the same key supplies it. For example, if R1
                            // lacks key K but R2 maps K to ABCD, the box gets ABCD.
                            if (NCCs.ContainsKey(ws.RegistrationInfo.TheirID) && NCCs[ws.RegistrationInfo.TheirID].ContainsKey(TaxId))
                            {
                                t.Text = NCCs[ws.RegistrationInfo.TheirID][TaxId];
                                continue;
                            }
                            else
                            {
                                foreach (string key in NCCs.Keys)
                                {
                                    if (key == ws.RegistrationInfo.TheirID) continue;
                                    if (NCCs[key].ContainsKey(TaxId))
                                    {
                                        t.Text = NCCs[key][TaxId];
                                        break;
                                    }
                                }
                            }
						}
					}
				}
			}
		}

		/// <summary>
		/// Stores the NCCs in the text boxes of the controls for future use
		/// </summary>
		private void StoreNCCs()
		{
			// Runs only after InjectNCCs succeeded, so every stored code has passed validation.
			foreach(Panel p in panMultiCompanyNCC.Controls)
			{
				foreach(Control c in p.Controls)
				{
					TextBox t = c as TextBox;
					if(t !=null)
					{
						if(t.Tag !=null)
						{
                            if (!NCCs.ContainsKey(ws.RegistrationInfo.TheirID))
                                NCCs.Add(ws.RegistrationInfo.TheirID, new Dictionary<string, string>());

							string TaxId = string.Empty;

							if(t.Tag is UpdatedBusinessNameControlCode)
							{
								TaxId=((UpdatedBusinessNameControlCode)t.Tag).CompanyID;
							}
							else
							{
								TaxId = t.Tag.ToString();
							}

                            // An existing code for the same registration and company key is
                            // overwritten.
                            if (!NCCs[ws.RegistrationInfo.TheirID].ContainsKey(TaxId))
                                NCCs[ws.RegistrationInfo.TheirID].Add(TaxId, t.Text);
                            else
                                NCCs[ws.RegistrationInfo.TheirID][TaxId] = t.Text;
							
						}
					}
				}
			}		


            try
            {
                // FileMode.Create truncates the file, and the whole NCCs map, including
                // registrations loaded by GetNCCs, is rewritten.
                using (FileStream fs = new FileStream(GeneralProperties.GSCDataDirectory + newNCCsFileName, FileMode.Create))
                using (XmlWriter writer = XmlWriter.Create(fs))
                {
                    writer.WriteStartElement("NCCs");
                    foreach (KeyValuePair<string, Dictionary<string, string>> registration in NCCs)
                    {
                        writer.WriteStartElement("Registration");
                        writer.WriteAttributeString("Id", registration.Key);
                        foreach (KeyValuePair<string, string> company in registration.Value)
                        {
                            writer.WriteStartElement("Company");
                            writer.WriteAttributeString("TaxId", company.Key);
                            writer.WriteAttributeString("Code", company.Value);
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(ex, "Error serializing the BCC");
            }
		}
	}
}
