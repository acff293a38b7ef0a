namespace Syvetix.WizardPages
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;
    using System.IO;
    using Syvetix.StandAloneFiler.com.syvetix.www2;
    using Syvetix.StandAloneFiler;
    using Syvetix.GSUtils;
    using Syvetix.WizardControl;
    using Microsoft.Win32;


    /// <summary>
    /// Unique Login information fields for a state.  First there is a short description
    /// of what they're being asked for.  Then there are labels and textboxes for the inputs
    /// we require.  The control has instructions on logging into the instructions.
    /// </summary>
    public class LoginInformation : Syvetix.WizardControl.WizardPage
    {
        /// <summary>
        /// Wrapper class for a label-textbox combo
        /// </summary>
        private class UserInfo
        {
            private Label lb;
            private TextBox tb;

            public UserInfo(Label label, TextBox textbox)
            {
                lb = label;
                tb = textbox;
            }

            public bool Visible
            {
                set { lb.Visible = tb.Visible = value; }
                get { return lb.Visible; }
            }

            public string Label
            {
                get { return lb.Text; }
                set { lb.Text = value; }
            }

            public string Value
            {
                get { return tb.Text; }
            }

            // make it show *'s or be blank
            public void ProtectText(bool yn)
            {
                if (yn)
                    tb.PasswordChar = '*';
                else
                    tb.PasswordChar = '\0';
            }
        }

        // only deal with this many fields maximum
        private const int maxfields = 4;

        // key passed to the webservice
        private const string ServiceKey = "YOUR_SERVICE_KEY";

        // the wizard state object
        private InternetSubmitterWizardState ws = null;

        private LinkLabel llbInstructions;
        private Label lbField4;
        private TextBox tbField4;
        private Label lbField3;
        private TextBox tbField3;
        private Label lbField2;
        private Label lbField1;

        /// <summary>
        /// The required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private TextBox tbField2;
        private TextBox tbField1;

        /// <summary>
        /// Error text box is shown in certain conditions
        /// </summary>
        private RichTextBox rtbError;

        // syvetix webservice object
        private GSService gs;
        private bool hasSubmited;
        private AutoSubURLinput SessionID;

        // UserInfo objects built from the state's user info inputs
        private ArrayList fields;

        // number of fields actually used
        private int fieldsUsed;

        // hashtable to store user input
        private Hashtable join;

        private Syvetix.InternetFilers.InternetExplorer ie;

        public LoginInformation()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // create the fields ArrayList
            fields = new ArrayList();

            fields.Add(new UserInfo(lbField1, tbField1));
            fields.Add(new UserInfo(lbField2, tbField2));
            fields.Add(new UserInfo(lbField3, tbField3));
            fields.Add(new UserInfo(lbField4, tbField4));

            fieldsUsed = 0;
            gs = new GSService();
            ie = new Syvetix.InternetFilers.InternetExplorer();
            join = new Hashtable();
        }

        #region Misc
        public override void WizLoadState(WizardState state)
        {
            base.WizLoadState (state);
            ws = (InternetSubmitterWizardState)State;

            //get the instructions for this object
            ws.NhInstructions = null;
            NHInstructions[] allinstructions =
                gs.GetNewHireInstructionsFromAbbrev(ServiceKey, ws.FilingInfo.JurisdictionAbbr);

            foreach (NHInstructions I in allinstructions)
                if (I.ID == 1)
                    ws.NhInstructions = I;
        }

        public override void WizSetupPage(NavigationDirection nd)
        {
            // reset the inputs
            ws.NhInputValues = new Hashtable();

            Reset();
        }

        public override bool WizLeavingPage(NavigationDirection nd)
        {
            ClearError();

            // get the inputs for each payment, add them to the dictionary for later use
            for (int i = 0; i < fieldsUsed; i++)
            {
                UserInfo thisfield = (UserInfo)fields[i];
                if (((UserInfo)fields[i]).Value == string.Empty)
                {
                    MessageBox.Show("You have not filled in a value for " + ((UserInfo)fields[i]).Label +
                        ". Please fill in this value before continuing.", "Missing Required Information",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Cursor = Cursors.Default;
                    return false;
                }
                ws.NhInputValues[(AutoSubURLinput)join[fields[i]]] = thisfield.Value;
            }
            return true;
        }

        /// <summary>
        /// Returns true if the control is displaying an error, or if something had to
        /// be displayed for login
        /// </summary>
        public bool ControlError
        {
            get
            {
                return rtbError.Visible || !hasSubmited;
            }
        }

        /// <summary>
        /// Builds the page's UserInput fields and hide the extra ones.  Set instructions,
        /// figure out which payment URL's and get their input fields. Adds the results to
        /// the state objects's hashtable
        /// </summary>
        public void Reset()
        {
            try
            {

                // clear fields used by a previous setup of this page
                fieldsUsed = 0;
                join.Clear();

                 // tell them to register with the state's website first
                llbInstructions.Text = "Before you submit your file automatically you must first register with the State of " +
                   ws.FilingInfo.JurisdictionName + "'s website.";


                // clear previously added links
                llbInstructions.Links.Clear();

                // add the link
                llbInstructions.Links.Add(75, ws.FilingInfo.JurisdictionName.Length + 19, ws.NhInstructions.Instr1);

                // get the plugin's URL's
                ws.NhURLs = gs.GetEFileURLinfo(ServiceKey, ws.FilingInfo.SelectedEFileOption.SpecID);

                // for each of the plugin's URLs
                for (int i = 0; i < ws.NhURLs.Length; i++)
                {
                    // for each of the URL's input methods
                    for (int j = 0; j < ws.NhURLs[i].inputs.Length; j++)
                    {
                        // if we didn't already get this user info
                        if (!AlreadyGotIt(ws.NhURLs[i].inputs[j]))
                        {
                            // if there are control's left over
                            if (fieldsUsed < maxfields)
                            {
                                // set the Label to the NiceName
                                ((UserInfo)fields[fieldsUsed]).Label = ws.NhURLs[i].inputs[j].NiceName;

                                // add it as a key with the idnumber as a value (all the USER inputs
                                // should be gotten from this wizard page)
                                join.Add(fields[fieldsUsed], ws.NhURLs[i].inputs[j]);

                                // protect the field from showing it if it's a LOGINPW
                                ((UserInfo)fields[fieldsUsed]).ProtectText(
                                    ws.NhURLs[i].inputs[j].inputType == "LoginPW");

                                // show the control
                                ((UserInfo)fields[fieldsUsed++]).Visible = true;
                            }

                            // oh oh, we've got too many fields
                            else
                            {
                                Syvetix.GSUtils.Logger.WriteToLog("The number of user inputs for this submission exceeds the number of available controls");
                                SetError("Unexpected error.  Contact " +
                                    Syvetix.GSUtils.GeneralProperties.GlobalThemeInfo.SupportName + " for help");
                                return;
                            }
                        }
                        else
                        {
                            ws.NhInputValues[ws.NhURLs[i].inputs[j]] =
                                GetInputValue(ws.NhURLs[i].inputs[j], null);
                        }
                        // session
                        if (ws.NhURLs[i].inputs[j].inputType.ToUpper() == "SESSION")
                        {
                            SessionID = ws.NhURLs[i].inputs[j];
                        }
                    }
                }
                ClearError();
            }
            catch (ApplicationException ex)
            {
                Syvetix.GSUtils.Logger.WriteToLog(ex, "The user didn't fill in some information on the plugin page.");
                SetError("Unexpected error.  Contact " +
                    Syvetix.GSUtils.GeneralProperties.GlobalThemeInfo.SupportName + " for help");
            }
            catch (SystemException ex)
            {
                Syvetix.GSUtils.Logger.WriteToLog(ex, "Unexpected error while setting up AutoSubmitter page");
                SetError("Unexpected error.  Contact " +
                    Syvetix.GSUtils.GeneralProperties.GlobalThemeInfo.SupportName + " for help");
            }

        }




        /// <summary>
        /// Returns true if we've already got the value for this input, either from the magmedia file or
        /// from a prior call to GetInputValue.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private bool AlreadyGotIt(AutoSubURLinput input)
        {
            return GetInputValue(input, null) != string.Empty;
        }

        /// <summary>
        /// Returns the user input for some kind of AutoSubURLinput object.  If ui is null and 
        /// we didn't already go it from the MagMediaFile or anywhere else, it returns an empty string
        /// </summary>
        /// <param name="input"></param>
        /// <param name="ui"></param>
        /// <returns></returns>
        private string GetInputValue(AutoSubURLinput input, UserInfo ui)
        {
            string found;
            switch (input.inputType.ToUpper())
            {
                // copy the magmedia file to a name made from the company name and today's date
                case "FILE":
                    found = getXMLdata("CompanyName", null);
                    if (found == string.Empty)
                        throw new ApplicationException("No Company Name found in extract file.");
                    string shortName = found.Replace(" ", string.Empty);
                    string copyName = ws.FilingInfo.OutputDirectory +
                        shortName.Substring(0, shortName.Length < 8 ? shortName.Length : 8) +
                        DateTime.Now.ToString("yyyyMMdd") + ".txt";
                    try
                    {
                        File.Copy(ws.FilingInfo.OutputFileName, copyName, true);
                    }
                    catch (Exception)
                    {
                        Logger.WriteToLog("Error copying MagMedia File");
                        throw;
                    }
                    return copyName;

                // these come from the input xml file
                case "FEIN":
                    found = getXMLdata("EIN", null);
                    if (found == string.Empty)
                        return string.Empty;
                    else return found;

                case "ZIP":
                    found = getXMLdata("cZip", null);
                    if (found == string.Empty)
                        return string.Empty;
                    else return found;
                   
                case "ZIPEXT":
                    found = getXMLdata("cZipExtension", null);
                    if (found == string.Empty)
                        return "0000";
                    else return found;
                   
                case "BTN":
                    return input.NiceName;
                   
                // 908/948 inputs are Login name and password.  You can get them from the UserInfo button, if we already havnt
                case "LOGINID":
                    if (ui == null)
                        return string.Empty;
                    else return ui.Value;
                    
                case "LOGINPW":
                    if (ui == null)
                        return string.Empty;
                    else return ui.Value;
                    
                // get across session ID.
                case "__VIEWSTATE":
                    string formViewstate = ie.GetViewState(false);
                    if (formViewstate == null)
                        return "GARBAGE";
                    else return formViewstate;

                case "SESSION":
                    return "GARBAGE";
                   
                default:
                    // most likely some nonstandard input that we've combined into the external
                    // export file.  returns an empty string if no user input
                    if (ui == null)
                        return string.Empty;
                    else return ui.Value;
            }
        }

        /// <summary>
        /// returns the first node in the inputxml file (AutoSubInput.xml) of the current submission's
        /// records that matches the given node name (nodename).  If it's a one node one value string,
        /// pass null for the node attribute.  Nodeatrb is the desired node attribute (if any)
        /// </summary>
        /// <param name="nodename"></param>
        /// <returns></returns>
        private string getXMLdata(string nodename, string nodeatrb)
        {
            string iFile = ws.FilingInfo.InputXML;

            // return empty string pretty much whatever happens here, as long as it's not an
            // actual xml node match
            if (iFile == null || !File.Exists(iFile))
                return string.Empty;
            System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(iFile);
            try
            {
                reader.XmlResolver = null;
                while (reader.Read())
                {
                    if (reader.Name == nodename)
                    {
                        if (nodeatrb != null && nodeatrb != string.Empty)
                            return reader.GetAttribute(nodeatrb);
                        else
                            return reader.GetAttribute("Value");
                    }
                }
            }
            finally
            {
                reader.Close();
            }
            return string.Empty;

        }
        #endregion

        #region ErrorCode
        private void SetError(string Msg)
        {
            SetError(Msg, false);
        }

        private void SetError(string Msg, bool showControls)
        {
            // display the text, hide the stuff
            rtbError.Text = Msg;

            if (!showControls)
            {
                foreach (Control c in Controls)
                {
                    c.Visible = false;
                }
            }
            rtbError.Visible = true;
        }

        private void ClearError()
        {
            // display the stuff, hide the error message
            foreach (Control c in Controls)
            {
                c.Visible = true;
            }

            // hide unused fields controls again
            for (int i = fieldsUsed; i < maxfields; i++)
            {
                ((UserInfo)fields[i]).Visible = false;
            }
            rtbError.Visible = false;
        }
        #endregion

        #region Events
        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                LinkLabel llb = (LinkLabel)sender;

                // mark the link as visited
                llb.Links[llb.Links.IndexOf(e.Link)].Visited = true;

                /*
                 * get the stuff out of the registry, then start the damn thing.  not as
                 * necessary when it's just a single link, but it's in here in case we want
                 * to crate some more links.  get the URL, 
                 */

                // linkdata holds the link
                string strURL = e.Link.LinkData as string;

                string strClientType;
                string strCommand;
                using (RegistryKey smiKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Clients\StartMenuInternet"))
                {
                    // get the client type string
                    strClientType = smiKey.GetValue("").ToString();

                    // get the command string (it'll always be iexplorer?)
                    using (RegistryKey cmdKey = smiKey.OpenSubKey(strClientType + @"\Shell\Open\Command"))
                    {
                        strCommand = cmdKey.GetValue("").ToString();
                    }
                }

                // start up the browser, link's already been checked for existance
                System.Diagnostics.Process.Start(strCommand, strURL);
            }
            catch (Exception ex)
            {
                SetError("Error Accessing your default browser", true);
                Logger.WriteToLog(ex, "Error on link click in Automatic Upload");
                return;
            }
        }
        private string findSessionFormData()
		{
			foreach(mshtml.IHTMLElement x in (System.Collections.ICollection)ie.Document.body.all)
			{

				if ((x.tagName.ToLower() == "input") && (x.id.ToLower() == SessionID.inputName))
				{
					return (string)x.getAttribute("value",0);
				}
			}
			return string.Empty;
		}

        #endregion
        #region Component Designer generated code
        /// <summary>
        /// The Dispose method is redefined to dispose of the components list.  In this
        /// case the list is sometimes empty
        /// </summary>
        /// <param name="disposing">a boolean determining wether the components should be disposed of or not</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.llbInstructions = new System.Windows.Forms.LinkLabel();
            this.lbField4 = new System.Windows.Forms.Label();
            this.tbField4 = new System.Windows.Forms.TextBox();
            this.lbField3 = new System.Windows.Forms.Label();
            this.tbField3 = new System.Windows.Forms.TextBox();
            this.lbField2 = new System.Windows.Forms.Label();
            this.lbField1 = new System.Windows.Forms.Label();
            this.tbField2 = new System.Windows.Forms.TextBox();
            this.tbField1 = new System.Windows.Forms.TextBox();
            this.rtbError = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // llbInstructions
            // 
            this.llbInstructions.Location = new System.Drawing.Point(10, 8);
            this.llbInstructions.Name = "llbInstructions";
            this.llbInstructions.Size = new System.Drawing.Size(464, 32);
            this.llbInstructions.TabIndex = 26;
            this.llbInstructions.TabStop = true;
            this.llbInstructions.Text = "linkLabel1";
            // 
            // lbField4
            // 
            this.lbField4.Location = new System.Drawing.Point(10, 176);
            this.lbField4.Name = "lbField4";
            this.lbField4.Size = new System.Drawing.Size(160, 23);
            this.lbField4.TabIndex = 25;
            this.lbField4.Text = "Text In Code";
            this.lbField4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbField4
            // 
            this.tbField4.Location = new System.Drawing.Point(178, 176);
            this.tbField4.Name = "tbField4";
            this.tbField4.PasswordChar = '*';
            this.tbField4.Size = new System.Drawing.Size(208, 20);
            this.tbField4.TabIndex = 24;
            this.tbField4.Text = "";
            // 
            // lbField3
            // 
            this.lbField3.Location = new System.Drawing.Point(10, 144);
            this.lbField3.Name = "lbField3";
            this.lbField3.Size = new System.Drawing.Size(160, 23);
            this.lbField3.TabIndex = 23;
            this.lbField3.Text = "Text In Code";
            this.lbField3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbField3
            // 
            this.tbField3.Location = new System.Drawing.Point(178, 144);
            this.tbField3.Name = "tbField3";
            this.tbField3.Size = new System.Drawing.Size(208, 20);
            this.tbField3.TabIndex = 22;
            this.tbField3.Text = "";
            // 
            // lbField2
            // 
            this.lbField2.Location = new System.Drawing.Point(10, 112);
            this.lbField2.Name = "lbField2";
            this.lbField2.Size = new System.Drawing.Size(160, 23);
            this.lbField2.TabIndex = 21;
            this.lbField2.Text = "Text In Code";
            this.lbField2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbField1
            // 
            this.lbField1.Location = new System.Drawing.Point(10, 80);
            this.lbField1.Name = "lbField1";
            this.lbField1.Size = new System.Drawing.Size(160, 23);
            this.lbField1.TabIndex = 20;
            this.lbField1.Text = "Text In Code";
            this.lbField1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbField2
            // 
            this.tbField2.Location = new System.Drawing.Point(178, 112);
            this.tbField2.Name = "tbField2";
            this.tbField2.PasswordChar = '*';
            this.tbField2.Size = new System.Drawing.Size(208, 20);
            this.tbField2.TabIndex = 19;
            this.tbField2.Text = "";
            // 
            // tbField1
            // 
            this.tbField1.Location = new System.Drawing.Point(178, 80);
            this.tbField1.Name = "tbField1";
            this.tbField1.Size = new System.Drawing.Size(208, 20);
            this.tbField1.TabIndex = 18;
            this.tbField1.Text = "";
            // 
            // rtbError
            // 
            this.rtbError.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rtbError.ForeColor = System.Drawing.Color.Red;
            this.rtbError.Location = new System.Drawing.Point(18, 200);
            this.rtbError.Name = "rtbError";
            this.rtbError.ReadOnly = true;
            this.rtbError.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbError.Size = new System.Drawing.Size(448, 56);
            this.rtbError.TabIndex = 17;
            this.rtbError.Text = "Text in Code";
            this.rtbError.Visible = false;
            // 
            // LoginInformation
            // 
            this.Controls.Add(this.llbInstructions);
            this.Controls.Add(this.lbField4);
            this.Controls.Add(this.tbField4);
            this.Controls.Add(this.lbField3);
            this.Controls.Add(this.tbField3);
            this.Controls.Add(this.lbField2);
            this.Controls.Add(this.lbField1);
            this.Controls.Add(this.tbField2);
            this.Controls.Add(this.tbField1);
            this.Controls.Add(this.rtbError);
            this.Name = "LoginInformation";
            this.Size = new System.Drawing.Size(500, 375);
            this.StateName = "SubmitterWizardState";
            this.WizDescription = "Please enter the required login information for your state\'s web portal.";
            this.WizTitle = "Enter Login Information";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
