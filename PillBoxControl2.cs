/*
 * Displays one e-filing as a single row with its name, a status icon and text, and either a build
 * checkbox with a submission-type list or a submit link. The constructor wraps the FilingInfo in a
 * FileBuilder, copies in the registration details and lists only the submission types the spec
 * group supports, then calls SetStatus. Build runs the FileBuilder when the row is checked,
 * feeding the progress bar through FilingInfoFeedback, and records a Complete, Errored or Critical
 * status. SetStatus turns that status, plus whether a completion list can be shown, into icon,
 * text and visibility. The submit link either opens the completion form and rebuilds, or opens one
 * SubmitterWizard whose completion event feeds back into SetStatus.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using Syvetix.StandAloneFiler;
using Syvetix.GSUtils;
using Syvetix.Registration;

namespace Syvetix
{
	/// <summary>
	/// The PillBoxControl2 class wraps the FileBuilder and SpecGroup classes
	/// to provide a handy visual interface to the user.
	/// </summary>
	public class PillBoxControl2 : System.Windows.Forms.UserControl, IComparable
	{
		private SpecGroup specGroup;
		private FilingInfo fi;
		/// <summary>
		/// Option sets are filled only when the row is not for submission;
		/// cbOptions_SelectedIndexChanged copies the matching one into fi.EFileOptions.
		/// </summary>
		private EFileOption[] diskette;
		private EFileOption[] internet;
		/// <summary>
		/// Status images are read from embedded resources once per control and shared by Build and
		/// SetStatus.
		/// </summary>
		private Bitmap complete = System.Drawing.Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Syvetix.StandAloneFiler.Images.check.gif")) as Bitmap;
		private Bitmap pending = System.Drawing.Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Syvetix.StandAloneFiler.Images.pending.gif")) as Bitmap;
		private Bitmap error = System.Drawing.Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Syvetix.StandAloneFiler.Images.x.gif")) as Bitmap;
		private Color leftwing = Color.White;
		private Color rightwing = Color.FromArgb(199, 212, 247);
		private Color expandedcolor = Color.FromArgb(214, 223, 247);
		private bool beensubmitted = false;
		private System.Windows.Forms.Panel toppanel;
		private System.Windows.Forms.Label specname;
		private System.Windows.Forms.ProgressBar prog;
		private System.Windows.Forms.CheckBox build;
		private System.Windows.Forms.ToolTip statustooltip;
		private System.Windows.Forms.SaveFileDialog sfd;
		private Syvetix.Registration.RegistrationInfo regInfo = null;
		/// <summary>
		/// Kept so that only one wizard is open per row; Build closes it before rebuilding the file
		/// it works on.
		/// </summary>
		private SubmitterWizard subwiz = null;
		/// <summary>
		/// True shows the submit link; false shows the build checkbox and submission-type list
		/// instead.
		/// </summary>
		public bool forsubmission = true;
		private System.ComponentModel.IContainer components;
		private PictureBox efileicon;
		private PictureBox statuspic;
		private Label statuslab;
		private ComboBox cbOptions;
		private LinkLabel submit;
		private ToolTip ttInternet;
		private ToolTip ttDiskette;
		private StandAloneFiler.FileBuilder fb;
		/// <summary>
		/// Backing delegate for BuildCheckChanged, changed only through the compare-and-swap
		/// accessors below.
		/// </summary>
		private EventHandler f;

		/// <summary>
		/// InitializeComponent must run before cbOptions is filled, and SetStatus runs last because
		/// it needs both the controls and fb.
		/// </summary>
		public PillBoxControl2(FilingInfo fi, RegistrationInfo ri, bool forsubmission)
		{
			this.forsubmission = forsubmission;
			this.fi = fi;
			this.specGroup = fi.SpecGroup;
			try
			{
				SyveTix.InternalDll int_dll = new SyveTix.InternalDll();
				fb = new StandAloneFiler.FileBuilder(fi);
			}
			catch (Exception e1)
			{
				e1.ToString();
				throw;
			}
			if (ri != null)
			{
				this.fb.CompanyName = ri.CompanyName;
				this.fb.RegistrationKey = ri.RegistrationKey;
				regInfo = ri;
			}

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			if (!this.forsubmission)
			{
				// Removes the placeholder item the designer adds, so only supported types remain.
				cbOptions.Items.Clear();
				System.Collections.ArrayList supported = new System.Collections.ArrayList();
				if (specGroup != null && specGroup.InternetOptions != null && specGroup.InternetOptions.Length > 0)
				{
					this.cbOptions.Items.Add(EFileSubmissionType.Internet.ToString());
					this.internet = specGroup.InternetOptions;
					supported.Add(EFileSubmissionType.Internet);
				}
				if (specGroup != null && specGroup.MediaOptions != null && specGroup.MediaOptions.Length > 0)
				{
					this.cbOptions.Items.Add(EFileSubmissionType.Media.ToString());
					this.diskette = specGroup.MediaOptions;
					supported.Add(EFileSubmissionType.Media);
				}
				if (supported.Count > 0)
				{
					// Left unchanged when the spec group offers neither type.
					fi.SupportedSubmissionMethods= (EFileSubmissionType[]) supported.ToArray(typeof(EFileSubmissionType));
				}
				if (cbOptions.Items.Count > 0)
				{
					// Setting SelectedIndex raises cbOptions_SelectedIndexChanged, which writes
					// the type and options back into fi. IndexOf gives -1 when the saved type is
					// not listed. For example, a saved Media choice with only Internet supported
					// gives -1, and the next line falls back to index 0, which is Internet.
					if (fi.SelectedSubmmissionType != EFileSubmissionType.None)
						cbOptions.SelectedIndex = cbOptions.Items.IndexOf(fi.SelectedSubmmissionType.ToString());
					if (cbOptions.SelectedIndex == -1) cbOptions.SelectedIndex = 0;
				}
			}
			// Falls back to the filing's own name when the spec group is missing or its name is
			// blank.
			this.specname.Text = (specGroup != null && specGroup.Name.Trim().Length > 0) ? specGroup.Name : fb.FilingInfo.Name;
			this.statuslab.Text = fb.FilingInfo.StatusString;

			SetStatus();
		}

		public FilingInfo FilingInfo
		{
			get { return this.fi; }
		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			base.OnPaintBackground (pevent);

			// Fills only the right 30% with a white-to-blue gradient. At width 512 that covers x
			// 358.4 to 512, a width of 153.6.
			float percentage = .3F;
			RectangleF rect2 = new RectangleF(this.Width * (1 - percentage), 0, this.Width * percentage, this.Height);
			System.Drawing.Drawing2D.LinearGradientBrush gbrush2 = new System.Drawing.Drawing2D.LinearGradientBrush(rect2, leftwing, rightwing, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
			pevent.Graphics.FillRectangle(gbrush2, rect2);
			gbrush2.Dispose();

			Pen penny = new Pen(Color.Navy, 1);
			// Width and height are reduced by 1 so the right and bottom border lines fall inside
			// the control.
			pevent.Graphics.DrawRectangle(penny, 0, 0, this.Width - 1, this.Height - 1);
			penny.Dispose();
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
				if (complete != null) complete.Dispose();
				if (pending != null) pending.Dispose();
				if (error != null) error.Dispose();
				if (fb != null) fb.FilingInfo.SubmissionCompleteEvent -= new SubmissionCompleteDelegate(this.submissionCompleteCallBack);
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PillBoxControl2));
			this.toppanel = new System.Windows.Forms.Panel();
			this.cbOptions = new System.Windows.Forms.ComboBox();
			this.build = new System.Windows.Forms.CheckBox();
			this.efileicon = new System.Windows.Forms.PictureBox();
			this.specname = new System.Windows.Forms.Label();
			this.prog = new System.Windows.Forms.ProgressBar();
			this.statuspic = new System.Windows.Forms.PictureBox();
			this.statuslab = new System.Windows.Forms.Label();
			this.submit = new System.Windows.Forms.LinkLabel();
			this.statustooltip = new System.Windows.Forms.ToolTip(this.components);
			this.sfd = new System.Windows.Forms.SaveFileDialog();
			this.ttInternet = new System.Windows.Forms.ToolTip(this.components);
			this.ttDiskette = new System.Windows.Forms.ToolTip(this.components);
			this.toppanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efileicon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statuspic)).BeginInit();
			this.SuspendLayout();
			// 
			// toppanel
			// 
			this.toppanel.BackColor = System.Drawing.Color.Transparent;
			this.toppanel.Controls.Add(this.cbOptions);
			this.toppanel.Controls.Add(this.build);
			this.toppanel.Controls.Add(this.efileicon);
			this.toppanel.Controls.Add(this.specname);
			this.toppanel.Controls.Add(this.prog);
			this.toppanel.Controls.Add(this.statuspic);
			this.toppanel.Controls.Add(this.statuslab);
			this.toppanel.Controls.Add(this.submit);
			this.toppanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toppanel.Location = new System.Drawing.Point(0, 0);
			this.toppanel.Name = "toppanel";
			this.toppanel.Size = new System.Drawing.Size(512, 32);
			this.toppanel.TabIndex = 5;
			this.toppanel.Paint += new System.Windows.Forms.PaintEventHandler(this.toppanel_Paint);
			// 
			// cbOptions
			// 
			this.cbOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbOptions.Items.AddRange(new object[] {
            "Multiple Diskettes"});
			this.cbOptions.Location = new System.Drawing.Point(400, 4);
			this.cbOptions.Name = "cbOptions";
			this.cbOptions.Size = new System.Drawing.Size(80, 21);
			this.cbOptions.TabIndex = 14;
			this.ttInternet.SetToolTip(this.cbOptions, "The Internet options lets you to submit via an agency website, e-mail, FTP, or ot" +
					"her supported methods.");
			this.ttDiskette.SetToolTip(this.cbOptions, "The Media option allows you to submit via Diskette, CD, or other supported media." +
					"");
			this.cbOptions.SelectedIndexChanged += new System.EventHandler(this.cbOptions_SelectedIndexChanged);
			// 
			// build
			// 
			this.build.BackColor = System.Drawing.Color.Transparent;
			this.build.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.build.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.build.Location = new System.Drawing.Point(488, 8);
			this.build.Name = "build";
			this.build.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.build.Size = new System.Drawing.Size(13, 13);
			this.build.TabIndex = 8;
			this.build.UseVisualStyleBackColor = false;
			this.build.CheckedChanged += new System.EventHandler(this.build_CheckedChanged);
			// 
			// efileicon
			// 
			this.efileicon.Image = ((System.Drawing.Image)(resources.GetObject("efileicon.Image")));
			this.efileicon.Location = new System.Drawing.Point(5, 2);
			this.efileicon.Name = "efileicon";
			this.efileicon.Size = new System.Drawing.Size(24, 20);
			this.efileicon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.efileicon.TabIndex = 11;
			this.efileicon.TabStop = false;
			// 
			// specname
			// 
			this.specname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.specname.ForeColor = System.Drawing.Color.Navy;
			this.specname.Location = new System.Drawing.Point(40, 1);
			this.specname.Name = "specname";
			this.specname.Size = new System.Drawing.Size(204, 31);
			this.specname.TabIndex = 6;
			this.specname.Text = "US - 1099 (MISC)";
			this.specname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// prog
			// 
			this.prog.Location = new System.Drawing.Point(320, 6);
			this.prog.Name = "prog";
			this.prog.Size = new System.Drawing.Size(168, 16);
			this.prog.TabIndex = 4;
			this.prog.Visible = false;
			// 
			// statuspic
			// 
			this.statuspic.BackColor = System.Drawing.Color.Transparent;
			this.statuspic.Location = new System.Drawing.Point(250, 5);
			this.statuspic.Name = "statuspic";
			this.statuspic.Size = new System.Drawing.Size(18, 18);
			this.statuspic.TabIndex = 13;
			this.statuspic.TabStop = false;
			// 
			// statuslab
			// 
			this.statuslab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.statuslab.ForeColor = System.Drawing.Color.Navy;
			this.statuslab.Location = new System.Drawing.Point(274, 2);
			this.statuslab.Name = "statuslab";
			this.statuslab.Size = new System.Drawing.Size(120, 30);
			this.statuslab.TabIndex = 14;
			this.statuslab.Text = "Total Employees: 9999";
			this.statuslab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// submit
			// 
			this.submit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.submit.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
			this.submit.LinkColor = System.Drawing.Color.Navy;
			this.submit.Location = new System.Drawing.Point(328, 4);
			this.submit.Name = "submit";
			this.submit.Size = new System.Drawing.Size(176, 24);
			this.submit.TabIndex = 13;
			this.submit.TabStop = true;
			this.submit.Text = "Click Here to Begin Filing";
			this.submit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.submit.VisitedLinkColor = System.Drawing.Color.Navy;
			this.submit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.submit_LinkClicked);
			// 
			// sfd
			// 
			this.sfd.Filter = "All Files (*.*) | *.*";
			this.sfd.Title = "Save File";
			// 
			// ttInternet
			// 
			this.ttInternet.AutomaticDelay = 250;
			this.ttInternet.AutoPopDelay = 60000;
			this.ttInternet.InitialDelay = 250;
			this.ttInternet.ReshowDelay = 50;
			// 
			// ttDiskette
			// 
			this.ttDiskette.AutomaticDelay = 250;
			this.ttDiskette.AutoPopDelay = 60000;
			this.ttDiskette.InitialDelay = 250;
			this.ttDiskette.ReshowDelay = 50;
			// 
			// PillBoxControl2
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.toppanel);
			this.Name = "PillBoxControl2";
			this.Size = new System.Drawing.Size(512, 32);
			this.toppanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efileicon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statuspic)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Progress callback passed to FileBuilder.Build. A tick count past the total wraps around,
		/// so 250 ticks of 100 shows 50.
		/// </summary>
		private void FilingInfoFeedback(int ticks, int total)
		{
            prog.Maximum = total;
            prog.Value = ticks > total ? ticks % total : ticks;
		}

		public bool BeenSubmitted
		{
			get { return this.beensubmitted; }
		}

		/// <summary>
		/// When the row is unchecked nothing is built. The existing FilingInfo is returned, or null
		/// if it is still Incomplete, so callers can tell which rows have usable output.
		/// </summary>
		public FilingInfo Build()
		{
			if(build.Checked == false)
			{
				if (fb.FilingInfo.Status == FilingStatus.Incomplete)
					return null;
				else
					return fb.FilingInfo;
			}

			if(subwiz != null && subwiz.IsDisposed == false)
			{
				subwiz.Close();
			}

			// Hides the input controls and shows the progress bar. DoEvents repaints before the
			// build blocks the UI thread.
			build.Visible = false;
			cbOptions.Visible = false;
			statuslab.Visible = true; statuslab.Text = "Building . . .";
			statuspic.Visible = true; statuspic.Image = pending;
			prog.Value = 0; prog.Visible = true; prog.BringToFront();
			Application.DoEvents();

			try
			{
				// Removes the failure log from a previous run. Any error here is ignored so that
				// the build still goes ahead.
				if(File.Exists(fb.FilingInfo.OutputDirectory + "\\fail.log"))
					File.Delete(fb.FilingInfo.OutputDirectory + "\\fail.log");
			}
			catch{}
			try
			{
				// Advanced mode is switched on only for tax type 94X together with one specific
				// registered accounting package name.
				if ("94X".Equals(FilingInfo.TaxType.Trim().ToUpper()) &&
					regInfo != null && regInfo.AccountingPackage.Name == "Dynamics AX")
				{
					FilingInfo.AdvancedMode = true;
				}
				this.fb.Build( new StandAloneFiler.FileBuilder.FilingInfoDelegate(this.FilingInfoFeedback) );

				StandAloneFiler.FileBuilder.FillMediaLabel(FilingInfo);
				StandAloneFiler.FileBuilder.FillTransmittalInfos(FilingInfo);

				// Any reported error marks the filing Errored even though the build finished.
				fb.FilingInfo.Status = (fb.FilingInfo.ErrorCount > 0) ? FilingStatus.Errored : FilingStatus.Complete;
			}
			catch (Exception e)
			{
				try
				{
					Logger.WriteToLog(e, "A critical error occured trying to create an efile.");
					Logger.WriteToLog("Spec that errored was " + fb.FilingInfo.SpecGroup.Name);
				}
				catch (Exception){}
				// A thrown build sets Critical and forces ErrorCount to 1, so counts and status
				// text agree that the build failed.
				fb.FilingInfo.Status = FilingStatus.Critical;
				fb.FilingInfo.ErrorCount = 1;
			}

			SetStatus();

			build.Visible = true; statuslab.Visible = true; statuspic.Visible = true;
			prog.Value = prog.Maximum; prog.Visible = false;
			Application.DoEvents();

			return fb.FilingInfo;
		}

		/// <summary>
		/// Reads completelist.xml if it exists; a read failure leaves tempCF null, which rules out
		/// the completion branch. Branch order matters: Complete is checked first, Errored with a
		/// showable list is checked before plain Errored, and anything else is treated as never
		/// built.
		/// </summary>
		private void SetStatus()
		{
			CompleteForm tempCF = null;
			try
			{
				if (File.Exists(fb.FilingInfo.OutputDirectory + "\\completelist.xml"))
				{
					tempCF = new CompleteForm(fb.FilingInfo.OutputDirectory + "\\completelist.xml");
				}
			}
			catch {}
			if(fb.FilingInfo.Status == FilingStatus.Complete)
			{
				statuspic.Image = complete;
				statustooltip.SetToolTip(statuspic, "Status: Complete");
				build.Text = "Rebuild?";
				build.Checked = false;
				submit.Text = "Click Here to Begin Filing";
				build.Visible = !forsubmission;
				cbOptions.Visible = !forsubmission;
				submit.Visible = forsubmission;
			}
				// errored, but a completion list can be shown
			else if(fb.FilingInfo.Status == FilingStatus.Errored && (tempCF != null && tempCF.CanBeShown))
			{
				statuspic.Image = pending;
				statustooltip.SetToolTip(statuspic, "Status: Incomplete");
				build.Text = "Rebuild?";
				build.Checked = false;
				// submit_LinkClicked looks for "information" in this text to decide whether to
				// open the completion form.
				submit.Text = "Click to provide information";
				build.Visible = !forsubmission;
				cbOptions.Visible = !forsubmission;
				submit.Visible = forsubmission;
			}
				// error.  check for errored or errored from last time
			else if (fb.FilingInfo.Status == FilingStatus.Errored || fb.FilingInfo.Status == FilingStatus.Critical)
			{
				statuspic.Image = error;
				statustooltip.SetToolTip(statuspic, "Status: Error");
				build.Text = "Rebuild?";
				// Errored and Critical rows stay checked so the next Build reruns them. This also
				// raises BuildCheckChanged.
				build.Checked = true;
				submit.Text = "Click Here to View Errors";
				build.Visible = !forsubmission;
				cbOptions.Visible = !forsubmission;
				submit.Visible = forsubmission;
			}
				// we have never built
			else
			{
				statuspic.Image = pending;
				statustooltip.SetToolTip(statuspic, "Status: Pending");
				build.Text = "Build?";
				build.Checked = false;
				build.Visible = true;
				cbOptions.Visible = true;
				submit.Visible = false;
			}

			statuslab.Text = this.fb.FilingInfo.StatusString;
		}

		private void submit_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// A Critical filing never reaches the wizard.
			if(fb.FilingInfo.Status == FilingStatus.Critical)
			{
				VisualUtils.ShowError("A critical error has occured while attempting to build this file.  Please contact " + GeneralProperties.GlobalThemeInfo.SupportName + ".", "Critical Error");
				return;
			}

			if(fb.FilingInfo.Status == FilingStatus.Errored && submit.Text.ToLower().IndexOf("information") != -1)
			{
				try
				{
					CompleteForm cf = new CompleteForm(fb.FilingInfo.OutputDirectory + "\\completelist.xml");
					if(cf.CanBeShown)
					{
						// On OK the missing data is in place and the file is rebuilt at once. On
						// cancel the method still returns, so the wizard does not open.
						if(cf.ShowDialog() == DialogResult.OK)
						{
							submit.Visible = false;
							build.Checked = true;
							Build();
							build.Visible = false;
						}
						return;
					}
				}
				catch(Exception ex)
				{
					// If the completion form fails, the error is shown and control falls through
					// to open the wizard.
					Logger.WriteToLog(ex, "Error completing");
					VisualUtils.ShowError("The completion form could not be shown.  You will need to correct the errors in your accounting package and rerun this process.", "Can not complete");
				}
			}

			// A wizard is created when none exists or the last one was closed and disposed;
			// otherwise the open one is brought forward.
			if(subwiz == null)
			{
				subwiz = new SubmitterWizard(fb.FilingInfo, regInfo);
				this.fb.FilingInfo.SubmissionCompleteEvent += new SubmissionCompleteDelegate(this.submissionCompleteCallBack);
				subwiz.Show();
			}
			else
			{
				if(subwiz.IsDisposed == true)
				{
					subwiz = new SubmitterWizard(fb.FilingInfo, regInfo);
					this.fb.FilingInfo.SubmissionCompleteEvent -= new SubmissionCompleteDelegate(this.submissionCompleteCallBack);
					this.fb.FilingInfo.SubmissionCompleteEvent += new SubmissionCompleteDelegate(this.submissionCompleteCallBack);
					subwiz.Show();
				}
				else
				{
					subwiz.BringToFront();
				}
			}

			SetStatus();
		}


		/// <summary>
		/// Raised by FilingInfo when the wizard finishes; records the result and refreshes the row.
		/// </summary>
		private void submissionCompleteCallBack(bool success)
		{
			beensubmitted = success;
			SetStatus();
		}

		/// <summary>
		/// Purpose: To fire an event when the build checkbox is changed
		/// </summary>
		public event EventHandler BuildCheckChanged
		{
			// Lock-free add: read f, build the combined delegate, and store it only if f is
			// unchanged, retrying otherwise. This stops concurrent add or remove calls from losing
			// handlers.
			add
			{
				EventHandler ee;

				do
				{
					ee = f;

					EventHandler ea = (EventHandler)Delegate.Combine(ee, value);

					if(System.Threading.Interlocked.CompareExchange(ref f, ea, ee) == ee)
						break;
				}
				while(true);
			}
			// Same compare-and-swap retry as add, using Delegate.Remove.
			remove
			{
				EventHandler ee;

				do
				{
					ee = f;

					EventHandler ea = (EventHandler)Delegate.Remove(ee, value);

					if(System.Threading.Interlocked.CompareExchange(ref f, ea, ee) == ee)
						break;
				}
				while(true);
			}
		}

		/// <summary>
		/// Fires for changes made in code as well as by the user, for example SetStatus or
		/// CheckedForBuild. The event args are always null.
		/// </summary>
		private void build_CheckedChanged(object sender, EventArgs e)
		{
			if(f != null)
				f(this, null);
		}

		private void toppanel_Paint(object sender, PaintEventArgs e)
		{
		
		}

		private void cbOptions_SelectedIndexChanged(object sender, EventArgs e)
		{
			EFileSubmissionType selected = EFileSubmissionType.None;
			try
			{
				// The list holds enum names, so parsing maps the text back to the type. A failed
				// parse or no selection leaves None, which clears EFileOptions.
				selected = (EFileSubmissionType) Enum.Parse( typeof( EFileSubmissionType ), 
															 cbOptions.SelectedItem.ToString() );
			}
			catch
			{}

			fi.SelectedSubmmissionType = selected;
			switch(selected)
			{
				// internet
				case EFileSubmissionType.Internet:
					fi.EFileOptions = internet;
					ttInternet.Active = true;
					ttDiskette.Active = false;
					break;
				case EFileSubmissionType.Media:
					fi.EFileOptions = diskette;
					ttInternet.Active = false;
					ttDiskette.Active = true;
					break;
				default:
					fi.EFileOptions = null;
					break;
			}
			// Defaults the chosen option to the first one in the selected set; an empty or null
			// set leaves SelectedEFileOption untouched.
			if (fi.EFileOptions != null && fi.EFileOptions.Length > 0)
				fi.SelectedEFileOption = fi.EFileOptions[0];
		}

		public bool CheckedForBuild
		{
			get { return build.Checked; }
			set { build.Checked = value; }
		}

		/// <summary>
		/// Rows are ordered by their FilingInfo. Comparing with anything that is not a
		/// PillBoxControl2 throws ArgumentOutOfRangeException.
		/// </summary>
		public int CompareTo(object obj)
		{
			PillBoxControl2 pb = obj as PillBoxControl2;
			if (pb == null)
				throw new ArgumentOutOfRangeException("obj", "object was of type: " + obj.GetType().Name + " function requires type: " + this.GetType().Name);
			return this.fi.CompareTo(pb.fi);
		}
	}
}
