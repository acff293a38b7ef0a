/*
 * Collects employee records from the first filing's input XML, filters them by the option picked
 * in the drop-down, submits the rest as one batch to a web service, and then polls that service
 * from a thread-pool thread until the batch ends. OnVerifyClick runs on the UI thread: it checks
 * service capacity, streams the XML while driving the collecting bar, checks capacity again,
 * submits, and queues CheckSSNVStatus. The poller sends progress, queue-position and finish
 * reports back to the UI thread through Invoke. SSNVBatchID and the visibility of the Verify
 * button are shared state: the poller stops once the id changes or Verify is shown again, which
 * happens on cancel, on leaving the page other than by Next, and on finishing. Problem employees
 * found at the end go into the wizard state's major and minor problem lists.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Threading;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml;
using Syvetix.GSUtils;
using Syvetix.StandAloneFiler;
using Syvetix.StandAloneFiler.com.syvetix.www2;
using Syvetix.WizardControl;
using WS = Syvetix.StandAloneFiler.com.syvetix.www2;

namespace Syvetix.WizardPages
{
	/// <summary>
	/// Summary description for SSNVerify.
	/// </summary>
	public class SSNVerify : WizardPage
	{
		#region Controls

		private Label label1;
		private ProgressBar pbCollecting;
		private ProgressBar pbVerify;
		private Label label2;
		private Label labColETA;
		private Label labVerETA;
		private Label labVerComplete;
		private Panel panVer;
		private PictureBox pictureBox1;
		private Label labUnderway;
		private Panel panCol;
		private Label label3;
		private ComboBox cbVerifyOptions;
		private DateTimePicker dtVerifyCutoff;
		private Button bVerify;
		private Button bCancel;
		#endregion

		/// <summary>
		/// Set by WizLoadState; OnVerifyClick reads its filings and registration and writes the
		/// verification results into it, so WizLoadState must have run before Verify is pressed.
		/// </summary>
		private StandAloneFilerWizardState ws;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Id of the batch last submitted, or 0 when there is none; the poller compares its own id
		/// with this to learn it was superseded, and both cancel paths reset it to 0.
		/// </summary>
		int SSNVBatchID = 0;
		
		public SSNVerify()
		{
			InitializeComponent();

			// set the progress bars.
			this.pbCollecting.Value = 0;
			this.pbVerify.Value = 0;
			this.labColETA.Text = "";
			this.labVerETA.Text = "";
			this.labVerComplete.Visible=false;
			this.labUnderway.Visible=false;
			// Index 0 is "All Active Employees". The cutoff starts at midnight fourteen days back,
			// but the picker stays hidden, and its filter off, until the "Hired After" option is
			// chosen.
			this.cbVerifyOptions.SelectedIndex=0;
			this.dtVerifyCutoff.Value=DateTime.Now.AddDays(-14).Date;
		}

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
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SSNVerify));
			this.label1 = new System.Windows.Forms.Label();
			this.pbCollecting = new System.Windows.Forms.ProgressBar();
			this.pbVerify = new System.Windows.Forms.ProgressBar();
			this.label2 = new System.Windows.Forms.Label();
			this.labColETA = new System.Windows.Forms.Label();
			this.labVerETA = new System.Windows.Forms.Label();
			this.labVerComplete = new System.Windows.Forms.Label();
			this.panVer = new System.Windows.Forms.Panel();
			this.labUnderway = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panCol = new System.Windows.Forms.Panel();
			this.bVerify = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.cbVerifyOptions = new System.Windows.Forms.ComboBox();
			this.dtVerifyCutoff = new System.Windows.Forms.DateTimePicker();
			this.bCancel = new System.Windows.Forms.Button();
			this.panVer.SuspendLayout();
			this.panCol.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(360, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Collecting Employee Information...";
			// 
			// pbCollecting
			// 
			this.pbCollecting.Location = new System.Drawing.Point(8, 24);
			this.pbCollecting.Name = "pbCollecting";
			this.pbCollecting.Size = new System.Drawing.Size(328, 24);
			this.pbCollecting.TabIndex = 1;
			// 
			// pbVerify
			// 
			this.pbVerify.Location = new System.Drawing.Point(8, 24);
			this.pbVerify.Name = "pbVerify";
			this.pbVerify.Size = new System.Drawing.Size(328, 24);
			this.pbVerify.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(360, 23);
			this.label2.TabIndex = 2;
			this.label2.Text = "Verifying Employees...";
			// 
			// labColETA
			// 
			this.labColETA.Location = new System.Drawing.Point(8, 48);
			this.labColETA.Name = "labColETA";
			this.labColETA.Size = new System.Drawing.Size(344, 23);
			this.labColETA.TabIndex = 4;
			// 
			// labVerETA
			// 
			this.labVerETA.Location = new System.Drawing.Point(8, 48);
			this.labVerETA.Name = "labVerETA";
			this.labVerETA.Size = new System.Drawing.Size(344, 23);
			this.labVerETA.TabIndex = 5;
			// 
			// labVerComplete
			// 
			this.labVerComplete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labVerComplete.Location = new System.Drawing.Point(24, 248);
			this.labVerComplete.Name = "labVerComplete";
			this.labVerComplete.Size = new System.Drawing.Size(360, 23);
			this.labVerComplete.TabIndex = 6;
			this.labVerComplete.Text = "Verification Complete.  Please press Next to continue.";
			this.labVerComplete.Visible=false;
			// 
			// panVer
			// 
			this.panVer.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.pbVerify,
																				 this.label2,
																				 this.labVerETA});
			this.panVer.Location = new System.Drawing.Point(16, 176);
			this.panVer.Name = "panVer";
			this.panVer.Size = new System.Drawing.Size(384, 72);
			this.panVer.TabIndex = 7;
			// 
			// labUnderway
			// 
			this.labUnderway.Location = new System.Drawing.Point(16, 72);
			this.labUnderway.Name = "labUnderway";
			this.labUnderway.Size = new System.Drawing.Size(400, 32);
			this.labUnderway.TabIndex = 8;
			this.labUnderway.Text = "The verification process is currently underway.  Depending on the size of your c" +
				"ompany, verification normally takes under 15 minutes to complete.";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(432, 72);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(97, 179);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 9;
			this.pictureBox1.TabStop = false;
			// 
			// panCol
			// 
			this.panCol.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.pbCollecting,
																				 this.label1,
																				 this.labColETA});
			this.panCol.Location = new System.Drawing.Point(16, 104);
			this.panCol.Name = "panCol";
			this.panCol.Size = new System.Drawing.Size(384, 72);
			this.panCol.TabIndex = 10;
			// 
			// bVerify
			// 
			this.bVerify.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bVerify.Location = new System.Drawing.Point(16, 32);
			this.bVerify.Name = "bVerify";
			this.bVerify.TabIndex = 11;
			this.bVerify.Text = "Verify";
			this.bVerify.Click += new System.EventHandler(this.OnVerifyClick);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(208, 23);
			this.label3.TabIndex = 12;
			this.label3.Text = "I wish to verify employee information for:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbVerifyOptions
			// 
			this.cbVerifyOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbVerifyOptions.Items.AddRange(new object[] {
																 "All Active Employees",
																 "All Employees Hired After"});
			this.cbVerifyOptions.Location = new System.Drawing.Point(216, 8);
			this.cbVerifyOptions.Name = "cbVerifyOptions";
			this.cbVerifyOptions.Size = new System.Drawing.Size(208, 21);
			this.cbVerifyOptions.TabIndex = 13;
			this.cbVerifyOptions.SelectedIndexChanged += new System.EventHandler(this.cbVerifyOptions_SelectedIndexChanged);
			// 
			// dtVerifyCutoff
			// 
			this.dtVerifyCutoff.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtVerifyCutoff.Location = new System.Drawing.Point(432, 8);
			this.dtVerifyCutoff.Name = "dtVerifyCutoff";
			this.dtVerifyCutoff.Size = new System.Drawing.Size(96, 20);
			this.dtVerifyCutoff.TabIndex = 14;
			this.dtVerifyCutoff.Visible=false;
			// 
			// bCancel
			// 
			this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bCancel.Location = new System.Drawing.Point(20, 32);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(101, 23);
			this.bCancel.TabIndex = 15;
			this.bCancel.Text = "Cancel Verification";
			this.bCancel.Visible=false;
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// SSNVerify
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labVerComplete,
																		  this.dtVerifyCutoff,
																		  this.cbVerifyOptions,
																		  this.bVerify,
																		  this.label3,
																		  this.panCol,
																		  this.pictureBox1,
																		  this.labUnderway,
																		  this.panVer,
																		  this.bCancel});
			this.Name = "SSNVerify";
			this.Size = new System.Drawing.Size(544, 312);
			this.StateName = "StandAloneFilerWizardState";
			this.WizDescription = "Your employee information is now being verified";
			this.WizTitle = "Verifying Employees";
			this.Load += new System.EventHandler(this.SSNVerify_Load);
			this.panVer.ResumeLayout(false);
			this.panCol.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Wizard Events

		/// <summary>
		/// Fixed help topic key for this page.
		/// </summary>
		public override string WizGetHelp()
		{
			return "VerifyingEmployees";
		}

		/// <summary>
		/// Adds at most one quarterly option and at most one W2 option, each the first time a
		/// filing of that tax type (case-insensitive) appears, and selects the option just added;
		/// with both present the selection ends on whichever was added later in filing order.
		/// Errors are only logged, and options added before the error stay.
		/// </summary>
		public override void WizLoadState(WizardState state)
		{
			try
			{
				base.WizLoadState (state);
				ws = (StandAloneFilerWizardState)state;

				bool foundSuta=false, foundW2=false;
				foreach(StandAloneFiler.FilingInfo fi in ws.FilingInfos)
				{
					//If there's a quarterly 1 filing, they may want to use the Suta_Quarterly option
					if (!foundSuta && fi.TaxType.ToUpper()=="SUTA")
					{
						foundSuta=true;
						// The wording matters: the filter in OnVerifyClick looks for "QUARTERLY"
						// (any case) and "W2" in the selected text, so renaming these options
						// changes which employees are sent.
						cbVerifyOptions.Items.Add("Employees with Quarterly Suta Wages");
						cbVerifyOptions.SelectedIndex =cbVerifyOptions.Items.Count -1;
					}
					if (!foundW2 && fi.TaxType.ToUpper()=="W2")
					{
						foundW2=true;
						cbVerifyOptions.Items.Add("Employees with W2 Wages");
						cbVerifyOptions.SelectedIndex =cbVerifyOptions.Items.Count -1;
					}

				}//end foreach
			}
			catch(Exception e)
			{
				Logger.WriteToLog(e, "Error in WizLoadState of StandaloneFiler SSNVerify");
			}
		}

		/// <summary>
		/// Does nothing in either direction.
		/// </summary>
		public override void WizPerformPageAction(NavigationDirection nd)
		{
			if(nd == NavigationDirection.Previous)
			{
			}
		}


		/// <summary>
		/// On forward entry, Next is enabled only when a run has filled pbVerify, e.g. Maximum 40
		/// and Value 40; the Value &gt; 0 test keeps an untouched bar from counting as finished.
		/// </summary>
		public override void WizSetupPage(NavigationDirection nd)
		{
			//if the user is going back, don't do anything.. let them go back
			if(nd == NavigationDirection.Previous)
			{
			}
			else
			{
				if (pbVerify.Value > 0 && pbVerify.Value == pbVerify.Maximum) 
				{
					base.WizButtonsEnableNext();
				}
				else 
				{
					base.WizButtonsDisableNext();
				}
				Application.DoEvents();
			}
		}
		
		public void OnVerifyClick(object sender, EventArgs ea) 
		{
			
			// Verify hidden with Cancel shown marks a run in progress, and Stopped reads that
			// visibility to halt the poller, so every exit path below restores the pair.
			bVerify.Enabled = false;
			bVerify.Visible = bVerify.Enabled;
			bCancel.Visible = !bVerify.Visible;
			Cursor = Cursors.WaitCursor;

			WS.GSService srv = new WS.GSService();
			bool canProcess;
			try
			{
				// First capacity check; if the service cannot be reached, the buttons are restored
				// and nothing is collected.
				canProcess = srv.CanIProcessSSNV(ws.RegistrationInfo.ParentCompanyID);
			}
			catch(Exception e)
			{
				Logger.WriteToLog(e, "Error reaching the verification service");
				VisualUtils.ShowError("We were unable to reach the verification service.  Please try again and, if the error persists, contact support or go back and choose to continue e-filing without verifying your employee information.", "Unable to Verify Information");
				bVerify.Enabled = true;
				bVerify.Visible = bVerify.Enabled;
				bCancel.Visible = !bVerify.Visible;
				Cursor = Cursors.Default;
				return;
			}
			if (!canProcess)
			{
				VisualUtils.ShowError(GeneralProperties.GlobalThemeInfo.CompanyName + "'s servers are currently too busy with verification requests to accept any more employees at this time.  Please try back later or go back one screen and choose to continue without verifying your employees.", "Server Too Busy");
				bVerify.Enabled = true;
				bVerify.Visible = bVerify.Enabled;
				bCancel.Visible = !bVerify.Visible;
				Cursor = Cursors.Default;
				return;
			}
			
			//load up totals
			this.pbCollecting.Value = 0;
			this.pbVerify.Value = 0;
			this.labColETA.Text = "";
			this.labVerETA.Text = "";
			this.labVerComplete.Visible=false;
			this.labUnderway.Visible=true;

			ArrayList alEmps = new ArrayList();
			string ssn = null;

			// Only the first filing's input file is read; it is opened with read sharing so others
			// can still read it.
			StandAloneFiler.FilingInfo fi = (StandAloneFiler.FilingInfo) ws.FilingInfos[0];
			string filename=fi.InputXML;
			try
			{
				using(FileStream fs = new FileStream(filename,FileMode.Open,FileAccess.Read, FileShare.Read ))
				{
					//setupt eh progress bars
					this.pbCollecting.Maximum = (int) fs.Length / 1000;
					this.pbCollecting.Value = 0;
					DateTime now = DateTime.Now;

					//first, get the EIN
					XmlTextReader xtr = new XmlTextReader(fs);
					// With no resolver, the reader does not fetch external resources such as a
					// DTD.
					xtr.XmlResolver = null;
					WS.WSBriefTypicaEmployee emp = null;

					TimingUtils.StartTiming();

					DateTime termDate = DateTime.MinValue
						, hireDate = DateTime.MinValue
						, rehireDate = DateTime.MinValue;
					bool hasQtrlySuta = false, hasW2 = false;
					int numReads=0;
					while(xtr.Read())
					{
						numReads++;
						// Progress and ETA are refreshed only after the counter passes 2500 nodes,
						// to keep UI work small; an exception from the refresh is ignored so
						// reading goes on. DoEvents runs on every node to keep the window
						// responsive.
						try
						{
							//only if we've read the next XX nodes, update the progress bar and the time remaining.
							if(numReads > 2500)
							{
								this.pbCollecting.Value = (int) fs.Position / 1000;
								this.labColETA.Text = TimingUtils.GetETAText(this.pbCollecting.Value,this.pbCollecting.Maximum);
								numReads =0;
							}
						}
						catch(Exception)
						{}
						Application.DoEvents();

						string field;
						// If several EIN elements appear, the last one wins; it is passed as the
						// ssn argument of SubmitSSNVBatch.
						field=GetXMLValue(xtr, "EIN");
						if (field != null) {ssn=field;}
						
						//Begin Employee Node
						if (xtr.NodeType == XmlNodeType.Element && !xtr.IsEmptyElement && xtr.Name == "Employee")
						{
							// A non-empty Employee start element begins a new record and clears
							// the per-employee dates and flags, so values from the previous
							// employee do not carry over.
							emp = new WS.WSBriefTypicaEmployee();
							emp.EmployeeID = xtr.GetAttribute("EmployeeID");
							termDate=DateTime.MinValue;
							hireDate = DateTime.MinValue;
							hasQtrlySuta=false;
							hasW2=false;
							rehireDate = DateTime.MinValue;
						}
						
						field=GetXMLValue(xtr, "SSN");
						if (field != null) {emp.SSN=field;}
						
						field=GetXMLValue(xtr, "FirstName");
						if (field != null) {emp.FirstName=field;}
						
						field=GetXMLValue(xtr, "LastName");
						if (field != null) {emp.LastName=field;}

						field=GetXMLValue(xtr, "HireDate");
						// Parse exceptions are swallowed so that one bad date does not stop the
						// read; the date then keeps whatever TryDate left in it.
						if(field!=null) {try {MathUtils.TryDate(field, ref hireDate);}catch{};}

						field=GetXMLValue(xtr, "RehireDate");
						if(field!=null) {try {MathUtils.TryDate(field, ref rehireDate); }catch{};}

						field=GetXMLValue(xtr, "TerminationDate");
						if(field!=null) {try {MathUtils.TryDate(field, ref termDate); }catch{};}

						field=GetXMLValue(xtr,"BirthDate");
						if (field !=null&& field.Length >0)
						{
							try
							{
								DateTime tempDate = DateTime.MinValue;
								MathUtils.TryDate(field, ref tempDate);
								emp.BirthDate = tempDate;
							}
							catch (Exception)
							{
							}
						}

						// Only the presence of a non-empty value counts, not the amount;
						// FederalWages below is handled the same way.
						field=GetXMLValue(xtr, "QuarterlySutaWages");
						if (field !=null && field.Length >0)
							{hasQtrlySuta=true;}

						// A value starting with "m" or "M" marks the employee male; any other
						// value, including an empty one, marks them not male.
						field=GetXMLValue(xtr,"Gender");
						if (field != null){emp.IsMale=field.ToLower().StartsWith("m");}

						field=GetXMLValue(xtr, "FederalWages");
						if (field !=null && field.Length >0)
						{hasW2=true;}

						if (xtr.NodeType == XmlNodeType.EndElement && xtr.Name == "Employee")
						{
							//should they be verified?
							bool skipEmp = false;
							// The first rule that matches skips the employee. Under the Active
							// option, a termination date that is set, before today and after both
							// the hire and rehire dates excludes the employee, while a rehire
							// after the termination keeps them. With the cutoff visible, a missing
							// hire date (MinValue) falls before any cutoff and is skipped. The W2
							// test is case-sensitive, unlike the others.
							if(emp==null){skipEmp=true;}
							else if (emp.LastName != null && emp.LastName.ToUpper().IndexOf("CHECKLINKS") != -1  && cbVerifyOptions.Text.ToUpper().IndexOf("ACTIVE") != -1) {skipEmp=true;}
							else if (cbVerifyOptions.Text.ToUpper().IndexOf("ACTIVE") != -1 && termDate != DateTime.MinValue && termDate != SqlUtils.DateMinValue && termDate < DateTime.Now && termDate > hireDate && termDate > rehireDate) {skipEmp=true;}
							else if (dtVerifyCutoff.Visible && hireDate < dtVerifyCutoff.Value.Date) {skipEmp=true;}
							else if (cbVerifyOptions.Text.ToUpper().IndexOf("QUARTERLY") != -1 && !hasQtrlySuta) {skipEmp=true;}
							else if (cbVerifyOptions.Text.IndexOf("W2") != -1 && !hasW2) {skipEmp=true;}
							
							if(!skipEmp)
								alEmps.Add(emp);
						}

					}//end while reading
					xtr.Close();
				}

				//if we get this far, we've read the employee files.
				labColETA.Text = "";
				pbCollecting.Value = pbCollecting.Maximum;
				// A blank or missing EIN raises UserFriendlyException, whose message is shown as
				// written; any other exception gets the generic message below.
				if (ssn == null || ssn.Trim().Length == 0) 
				{
					throw new UserFriendlyException(GeneralProperties.GlobalThemeInfo.CompanyName + " was unable to find a valid EIN within your inforamtion.  Without an EIN, the SSA will not be able to verify your employees.");
				}
			}
			catch(UserFriendlyException ufe)
			{
				Logger.WriteToLog(ufe, "Error while collecting employee information.");
				VisualUtils.ShowError(ufe.Message, "Unable to Verify Information");
				Cursor = Cursors.Default;
				bVerify.Enabled = true;
				bVerify.Visible = bVerify.Enabled;
				bCancel.Visible = !bVerify.Visible;
				return;
			}
			catch(Exception e)
			{
				Logger.WriteToLog(e, "Error while collecting employee information.");
				VisualUtils.ShowError(GeneralProperties.GlobalThemeInfo.CompanyName + " was unable to collect your empolyee information.  The verification process can not continue.  Please try again and, if the error persists, contact Syvetix support or go back and choose to continue e-filing without verifying your employee information.", "Unable to Collect Information");
				Cursor = Cursors.Default;
				bVerify.Enabled = true;
				bVerify.Visible = bVerify.Enabled;
				bCancel.Visible = !bVerify.Visible;
				return;
			}


			alEmps.ToString();

			//if they have zero eligible employees
			if (alEmps.Count == 0) 
			{
				Logger.WriteToLog("User found no active employees with cb of " + cbVerifyOptions.Text + " and dt of " + dtVerifyCutoff.Value.ToShortDateString());
				VisualUtils.ShowInfo("There are no employees found that are eligible for verification.  Please adjust your options above or press 'Back' and skip the verification process.", "No Employees to Verify");
				this.Cursor = Cursors.Default;
				bVerify.Enabled = true;
				bVerify.Visible = bVerify.Enabled;
				bCancel.Visible = !bVerify.Visible;
				return;
			}

			//it's possible on a nearly-full site that this could fill up in the time they took to collect employees.  recheck it again.
			if (!srv.CanIProcessSSNV(ws.RegistrationInfo.ParentCompanyID))
			{
				VisualUtils.ShowError(GeneralProperties.GlobalThemeInfo.CompanyName + "'s servers are currently too busy with verification requests to accept any more employees at this time.  Please try back later or go back one screen and choose to continue without verifying your employees.", "Server Too Busy");
				this.labVerETA.Text = "";
				this.labColETA.Text = "";
				pbVerify.Value = 0;
				this.pbCollecting.Value=0;
				bVerify.Enabled = true;
				bVerify.Visible = bVerify.Enabled;
				bCancel.Visible = !bVerify.Visible;
				Cursor = Cursors.Default;
				return;
			}

			//crank up the timeout for the service.
			srv.Timeout = 300000; //5 minutes				
			ArrayList aMasterEmps = new ArrayList();
			ws.ssvMajorProblems=new ArrayList();
			ws.ssvMinorProblems=new ArrayList();
			// The count is recorded as soon as the batch is built, and the problem lists are
			// replaced, so results from an earlier run are dropped.
			ws.ssvNumberVerified= alEmps.Count;;
			try
			{
				int totalSecs = (int) (0.05m * alEmps.Count);
			
				//update the progress bar
				this.labVerETA.Text = "Estimating time remaining...";
				// The bar's maximum is the number of employees submitted; with 120 sent, the
				// poller finishes when the service reports 120 completed.
				this.pbVerify.Maximum = alEmps.Count;
				this.label2.Text="Verifying " + alEmps.Count + " employees...";
				Application.DoEvents();
				
				//and the label has to repaint to be rendered
				this.Refresh();
				Application.DoEvents();
				Application.DoEvents();


				Logger.WriteToLog("Submitting employees to the WS to process.");
				// The returned id is stored before the poller is queued because Stopped compares
				// against it; the poller also gets the id as its own state object, so a later
				// batch can be told apart.
				SSNVBatchID = srv.SubmitSSNVBatch(ws.RegistrationInfo.ParentCompanyID, StandAloneFiler.StandAloneFilerFactory.FactoryWebKey, ssn, (WSBriefTypicaEmployee[]) alEmps.ToArray(typeof(WSBriefTypicaEmployee)));
				//BEWARE OF ASYNC PROCESSES!  IF THIS IS DONE TOO SOON, YOU MAY THINK BATCHID IS READY WHEN ITS NOT
				Logger.WriteToLog("Have submitted SSNV employees; batch #" + SSNVBatchID);
				ThreadPool.QueueUserWorkItem(new WaitCallback(CheckSSNVStatus), SSNVBatchID);
			}
			catch(Exception e)
			{
				Logger.WriteToLog(e, "Error while verifying employee information outside of submit");
				VisualUtils.ShowError("We were unable to verify your empolyee information.  Please try again and, if the error persists, contact support or go back and choose to continue e-filing without verifying your employee information.", "Unable to Collect Information");
				Cursor = Cursors.Default;
				// After a failed submit, Next is enabled so the wizard can move on.
				base.WizButtonsEnableNext();
				bVerify.Enabled = true;
				bVerify.Visible = bVerify.Enabled;
				bCancel.Visible = !bVerify.Visible;
			}
		}

		
		/// <summary>
		/// These delegates match the three UI callbacks the poller runs through Invoke.
		/// </summary>
		private delegate void FinishedDelegate(bool succeeded);

		private delegate void UpdateDelegate(int completed); 

		private delegate void WaitingDelegate(int compsahead, int empsahead);

		/// <summary>
		/// Runs on the UI thread; shows the batch's place in the queue and how many employees the
		/// companies ahead still have.
		/// </summary>
		private void WaitingCallback(int compsahead, int empsahead)
		{
			this.label2.Text = "Waiting in line on the SSA server in position " + compsahead + "...";
			labVerETA.Text="The companies ahead of you have " + empsahead + " employees left to verify.";
			Logger.WriteToLog("I'm waiting in line; " + compsahead+ "/" + empsahead);
			Application.DoEvents();
		}


		/// <summary>
		/// Runs on the UI thread. Counts below 10 show generic text instead of a tally.
		/// </summary>
		private void UpdateProgress(int completedCount)
		{
			pbVerify.Value=completedCount;
			if(completedCount >= 10)
				label2.Text = "Verified " + completedCount + " out of " + pbVerify.Maximum + " employees...";
			else
				label2.Text="Verifying employees...";
			// The estimate allows about 1.1 seconds per remaining employee, rounded up; e.g. 100
			// left gives roughly 110 seconds, shown as 1:50.
			double dSecRemain = Math.Ceiling(1.1f * (float) (pbVerify.Maximum - pbVerify.Value));
			int minutes = (int) dSecRemain / 60;
			int seconds = (int) dSecRemain %60;
			labVerETA.Text="Approximately " + minutes + ":" + seconds + " remaining.";

			Logger.WriteToLog("I've verified " + completedCount + " out of " + pbVerify.Maximum);
			Application.DoEvents();
			Application.DoEvents();

		}
		/// <summary>
		/// Both outcomes enable Next and show Verify again, which also makes Stopped true for any
		/// poller still running.
		/// </summary>
		private void FinishedCallback(bool succeeded)
		{	
			if (succeeded)
			{
				Logger.WriteToLog("Successfully finished SSNV employees.");
				this.Cursor = Cursors.Default;
				this.labVerETA.Text="";
				this.labVerComplete.Visible=true;
			}
			else
			{
				Logger.WriteToLog("failure in finished callback");
				// The message says "finish verifying" once any progress has been shown, and
				// "verify" otherwise.
				VisualUtils.ShowError("We were unable to " + (pbVerify.Value != 0? "finish verifying" : "verify")+ " your employee information.  These failures are often caused by internet congestion or from too many companies using this service at once.  Please try again and, if the error persists, contact support or go back and choose to continue e-filing without verifying your employee information.", "Unable to Collect Information");
			}

			base.WizButtonsEnableNext();
			bVerify.Enabled = true;
			bVerify.Visible = bVerify.Enabled;
			bCancel.Visible = !bVerify.Visible;
			Cursor = Cursors.Default;
			Application.DoEvents();
			Application.DoEvents();

		}

		
		/// <summary>
		/// Seconds before the first check of a batch's progress, between checks, and between checks once fewer
		/// than 50 employees are left.
		/// </summary>
		public static int FirstCheckSeconds = 5, CheckSeconds = 30, LastChecksSeconds = 15;

		/// <summary>
		/// The check of this batch is to stop: the user cancelled it or started another, or the wizard was closed.
		/// </summary>
		private bool Stopped(int batchid)
		{
			return this.IsDisposed || this.bVerify.Visible || batchid != SSNVBatchID;
		}

		/// <summary>
		/// Runs on a pool thread. The service's completed count means 0 still queued, -1 critical
		/// error, and anything higher progress. Stopped is checked both before and after the
		/// service call because a cancel can arrive while the reply is pending. Invoke blocks until
		/// the UI callback has run, so the bar value read after UpdateProgress already holds the
		/// new count.
		/// </summary>
		private void CheckSSNVStatus(object o)
		{
			try{Thread.Sleep(FirstCheckSeconds * 1000);}catch{} //make sure after we open it with the BatchID, we'll know.

			int batchid = (int) o;
			bool retried=false;
			while(true)
			{
				try
				{
					if (Stopped(batchid))
						return;//cancelled externally


					WS.GSService srv = new WS.GSService();
					int completedCount = srv.SSNVBatchCompletedCount(batchid);
					if (Stopped(batchid))
						return;
					int place, empsahead=0;

					//they're still waiting in line
					if(completedCount == 0)
					{
						place = srv.SSNVGetPlaceInLine(batchid, out empsahead);

						// The queue position is shown only while employees are still ahead;
						// otherwise the display stays unchanged.
						if(empsahead > 0)
							base.Invoke(new WaitingDelegate(this.WaitingCallback), new object[]{place, empsahead});
					}
					else if (completedCount == -1)
					{	//a critical error
						Logger.WriteToLog("WS found an emp with a critical error status.");
						base.Invoke(new FinishedDelegate(this.FinishedCallback), new object[]{false});
						return;
					}//beginning processing
					else //they're getting ressults
					{
						base.Invoke(new UpdateDelegate(this.UpdateProgress), new object[]{completedCount});
						if(pbVerify.Maximum == pbVerify.Value)
						{
							// Failures are sorted by error code: name, SSN and unknown mismatches
							// go to the major list, date-of-birth and gender mismatches to the
							// minor list, and any other code is left out.
							WS.WSBriefTypicaEmployee[] failedEmps = srv.GetSSNVFailuresFromBatch(StandAloneFiler.StandAloneFilerFactory.FactoryWebKey, batchid);
							for(int i = 0; i < failedEmps.Length; i++)
							{
								WS.WSBriefTypicaEmployee emp = failedEmps[i];
								if(emp.errCode == SSAVerificationResults.NameIncorrect || 
									emp.errCode == SSAVerificationResults.SSNInvalid ||
									emp.errCode == SSAVerificationResults.UnknownMismatch)
								{
									ws.ssvMajorProblems.Add(emp);
								}
								else if(emp.errCode == SSAVerificationResults.DOBAndGenderIncorrect ||
									emp.errCode == SSAVerificationResults.DOBIncorrect ||
									emp.errCode == SSAVerificationResults.GenderIncorrect)
								{
									ws.ssvMinorProblems.Add(emp);
								}
							}
							Logger.WriteToLog("Finished SSNV successfully.");
							base.Invoke(new FinishedDelegate(this.FinishedCallback), new object[]{true});
							return;
						}

					}

					// Clearing the flag after each good pass means only two failures in a row end
					// the loop; a single failure waits 2 seconds and tries again at once.
					retried = false;
					int wait = CheckSeconds;
					// e.g. Maximum 200 with Value 170 leaves 30, under 50, so the next wait is 15
					// seconds instead of 30.
					int remaining = this.pbVerify.Maximum - this.pbVerify.Value;
					if (remaining < 50) 
					{
						wait = LastChecksSeconds;
						Logger.WriteToLog("almost done, only " + remaining + " left.");
					}
					Thread.Sleep(wait * 1000);
				}
				catch(Exception e)
				{
					if(!retried)
					{
						Logger.WriteToLog(e, "Got an error in CheckSSNV Status; going to assume it's an intermittant thing and try again, though.");
						Thread.Sleep(2000);
						retried = true;
						continue;
					}

					Logger.WriteToLog(e, "Error while verifying employee information in loop.");
					try
					{
						// The failure is shown only if this batch is still current, so a cancelled
						// or replaced run raises no error; an exception from Invoke is logged
						// instead.
						if (!Stopped(batchid))
							base.Invoke(new FinishedDelegate(this.FinishedCallback), new object[]{false});
					}
					catch(Exception ie)
					{
						Logger.WriteToLog(ie, "Could not show the verification's failure.");
					}
					return;
				}
			}
		}

		/// <summary>
		/// Tells the service that processing has finished; its object parameter fits a thread-pool
		/// callback, and failures are only logged.
		/// </summary>
		private void ReleaseWSLock(object o)
		{
			try
			{
				Logger.WriteToLog("Verified one or more batches; Going to release the lock.");
				WS.GSService srv = new WS.GSService();
				srv.FinishedProcessingSSNV();
				Logger.WriteToLog("SSNV Lock Released Successfully..");
			}
			catch(Exception e)
			{
				Logger.WriteToLog(e,"Error while releasing SSNV lock.");
			}
		}
		#endregion

	
		
		#region Misc Methods

		/// <summary>
		/// Returns the Value attribute when the current node is a start element with exactly this
		/// name, e.g. "x" for &lt;SSN Value="x"/&gt;; otherwise null. A matching element without
		/// the attribute also returns null, so callers cannot tell the two apart.
		/// </summary>
		private string GetXMLValue(XmlTextReader xtr, string nodeName)
		{
			if (xtr.NodeType == XmlNodeType.Element && xtr.Name == nodeName)
				return xtr.GetAttribute("Value");
			return null;
		}
		#endregion

	

		/// <summary>
		/// Gets called when user goes back or forward off of the page. 
		/// </summary>
		/// <param name="nd">used to determine if 'back' or 'forward'</param>
		/// <returns>If true, this this page will be allowed to move forward/back.  If false, the move will be cancelled</returns>
		public override bool WizLeavingPage(NavigationDirection nd)
		{
			//if they went back
			if (nd!=NavigationDirection.Next && SSNVBatchID > 0) 
			{
				// Any move other than Next with a submitted batch cancels it on the service and
				// clears the id, which stops a running poller. The method always returns true, so
				// navigation is never blocked; if the cancel fails, it is logged and the id is
				// kept.
				try
				{
					Syvetix.StandAloneFiler.com.syvetix.www2.GSService service= new StandAloneFiler.com.syvetix.www2.GSService();
					service.SSNVCancelBatch(StandAloneFiler.StandAloneFilerFactory.FactoryWebKey, SSNVBatchID);
					Logger.WriteToLog("user went back cancelled ssnv batch# " + SSNVBatchID);
					SSNVBatchID = 0;
				}
				catch(Exception e) 
				{
					Logger.WriteToLog("Error cancelling my ssnv batch.", e);
				}
			}

			return true; 
		}

		
		/// <summary>
		/// The selected text must contain "After" (case-sensitive); showing the picker also turns
		/// on the hire-date filter, since that filter tests the picker's visibility.
		/// </summary>
		private void cbVerifyOptions_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.dtVerifyCutoff.Visible=(cbVerifyOptions.Text.IndexOf("After")!=-1);
		}

		private void SSNVerify_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Cancels the current batch on the service, then restores the buttons and disables Next;
		/// clearing the id and showing Verify both make the poller stop.
		/// </summary>
		private void bCancel_Click(object sender, System.EventArgs e)
		{
			//they want to cancel.
			try
			{
				// If this call throws, none of the steps after it run, so the buttons stay in the
				// running state and the poller keeps checking.
				Syvetix.StandAloneFiler.com.syvetix.www2.GSService service= new StandAloneFiler.com.syvetix.www2.GSService();
				service.SSNVCancelBatch(StandAloneFiler.StandAloneFilerFactory.FactoryWebKey, SSNVBatchID);
				Logger.WriteToLog("user manually cancelled ssnv batch# " + SSNVBatchID);
				SSNVBatchID=0;
				this.Cursor=Cursors.Default;
				bVerify.Enabled = true;
				bVerify.Visible = bVerify.Enabled;
				bCancel.Visible = !bVerify.Visible;
				base.WizButtonsDisableNext();

				VisualUtils.ShowInfo("Employee verification has been cancelled.  You may press 'Verify' to restart or 'Back' to continue your filing without verifying your employees.", "Verification Cancelled.");
			}
			catch(Exception ex) 
			{
				Logger.WriteToLog("Error cancelling my ssnv batch.", ex);
			}
		}
	}
}
