/*
 * Takes a company name, registration key, payroll XML path and the checked reports, and turns them
 * into filings step by step. List Filings checks the inputs, reads the XML, takes its submitting
 * company and asks the service for one spec group per report name, then fills the first holder and
 * the Show filter. The registration and the listed filings it stores are shared state: Build and
 * Verify SSNs read them, so List Filings has to run first. Open Filed skips listing and puts a
 * saved filing straight into the second holder.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Syvetix.GSUtils;
using Syvetix.Registration;
using Syvetix.StandAloneFiler;
using Syvetix.StandAloneFiler.com.syvetix.www2;

namespace Syvetix.Cosmos
{
  /// <summary>
  /// The program's main window: the registration, the payroll data XML and the reports to file give the
  /// filings (from the maker's catalogue), listed in a PillBoxHolder to build; the built filings, or one filed
  /// earlier and opened from its fi.dat, are listed in a second one to file. Verify SSNs checks their
  /// employees' SSNs against the SSA's records. configID names a saved configuration, cosmosDirectory the folder
  /// the program works in and writes the filings to; both are optional.
  /// </summary>
  public class FormsWindow : System.Windows.Forms.Form
  {
    private string configID;
    private string cosmosDirectory;
    /// <summary>
    /// Filled by ReadReports and read by ReportNames, so ReadReports must run before ReportNames.
    /// </summary>
    private SelectedReports reports = new SelectedReports();
    private bool eeo;
    /// <summary>
    /// Set by ListFilings; Build passes it to the second holder and Verify SSNs passes it to the
    /// wizard.
    /// </summary>
    private RegistrationInfo registration;
    private TextBox txtCompany;
    private TextBox txtKey;
    private TextBox txtData;
    private Button btnBrowse;
    private CheckedListBox lstReports;
    private Button btnList;
    private ComboBox cbFilter;
    private Button btnCheckAll;
    private Button btnCheckNone;
    private Button btnBuild;
    private Button btnVerify;
    private Button btnOpen;
    private PillBoxHolder holder;
    private PillBoxHolder submitHolder;
    /// <summary>
    /// The filings from the last successful ListFilings; Verify SSNs refuses to start while this is
    /// null or empty.
    /// </summary>
    private FilingInfo[] listed;

    public FormsWindow(string configID, string cosmosDirectory)
    {
      this.configID = configID;
      this.cosmosDirectory = cosmosDirectory;
      // Setting the current directory here, before the controls are built, makes relative paths
      // resolve in the working folder, including the payroll path that ListFilings makes absolute.
      if (cosmosDirectory != null) {
        Directory.SetCurrentDirectory(cosmosDirectory);
        GeneralProperties.GSCDataDirectory = cosmosDirectory;
      }
      InitializeComponent();
    }

    private void InitializeComponent()
    {
      this.txtCompany = new TextBox();
      this.txtKey = new TextBox();
      this.txtData = new TextBox();
      this.btnBrowse = new Button();
      this.lstReports = new CheckedListBox();
      this.btnList = new Button();
      this.cbFilter = new ComboBox();
      this.btnCheckAll = new Button();
      this.btnCheckNone = new Button();
      this.btnBuild = new Button();
      this.btnVerify = new Button();
      this.btnOpen = new Button();
      this.holder = new PillBoxHolder();
      this.submitHolder = new PillBoxHolder();
      this.SuspendLayout();

      AddLabel("Company name:", 8, 12);
      this.txtCompany.Location = new System.Drawing.Point(120, 8);
      this.txtCompany.Size = new System.Drawing.Size(240, 20);
      AddLabel("Registration key:", 8, 40);
      this.txtKey.Location = new System.Drawing.Point(120, 36);
      this.txtKey.Size = new System.Drawing.Size(240, 20);
      AddLabel("Payroll data:", 8, 68);
      this.txtData.Location = new System.Drawing.Point(120, 64);
      this.txtData.Size = new System.Drawing.Size(240, 20);
      this.btnBrowse.Location = new System.Drawing.Point(366, 62);
      this.btnBrowse.Size = new System.Drawing.Size(70, 24);
      this.btnBrowse.Text = "Browse...";
      this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);

      AddLabel("Reports:", 448, 12);
      this.lstReports.CheckOnClick = true;
      this.lstReports.Items.AddRange(new object[] { "Federal W-2", "1099", "941", "940", "SUTA", "New Hire", "EEO-1" });
      this.lstReports.Location = new System.Drawing.Point(512, 8);
      this.lstReports.Size = new System.Drawing.Size(150, 84);
      this.btnList.Location = new System.Drawing.Point(672, 8);
      this.btnList.Size = new System.Drawing.Size(100, 24);
      this.btnList.Text = "List Filings";
      this.btnList.Click += new EventHandler(this.btnList_Click);
      this.btnVerify.Location = new System.Drawing.Point(672, 38);
      this.btnVerify.Size = new System.Drawing.Size(100, 24);
      this.btnVerify.Text = "Verify SSNs";
      this.btnVerify.Click += new EventHandler(this.btnVerify_Click);

      AddLabel("Show:", 8, 108);
      this.cbFilter.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbFilter.Location = new System.Drawing.Point(120, 104);
      this.cbFilter.Size = new System.Drawing.Size(160, 21);
      this.cbFilter.SelectedIndexChanged += new EventHandler(this.cbFilter_SelectedIndexChanged);
      this.btnCheckAll.Location = new System.Drawing.Point(290, 102);
      this.btnCheckAll.Size = new System.Drawing.Size(80, 24);
      this.btnCheckAll.Text = "Check All";
      this.btnCheckAll.Click += new EventHandler(this.btnCheckAll_Click);
      this.btnCheckNone.Location = new System.Drawing.Point(376, 102);
      this.btnCheckNone.Size = new System.Drawing.Size(80, 24);
      this.btnCheckNone.Text = "Check None";
      this.btnCheckNone.Click += new EventHandler(this.btnCheckAll_Click);
      this.btnBuild.Location = new System.Drawing.Point(672, 102);
      this.btnBuild.Size = new System.Drawing.Size(100, 24);
      this.btnBuild.Text = "Build";
      this.btnBuild.Click += new EventHandler(this.btnBuild_Click);
      this.btnOpen.Location = new System.Drawing.Point(566, 102);
      this.btnOpen.Size = new System.Drawing.Size(100, 24);
      this.btnOpen.Text = "Open Filed...";
      this.btnOpen.Click += new EventHandler(this.btnOpen_Click);

      this.holder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.holder.BorderStyle = BorderStyle.Fixed3D;
      this.holder.Location = new System.Drawing.Point(8, 134);
      this.holder.Size = new System.Drawing.Size(764, 200);
      AddLabel("To file:", 8, 342);
      this.submitHolder.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.submitHolder.BorderStyle = BorderStyle.Fixed3D;
      this.submitHolder.Location = new System.Drawing.Point(8, 360);
      this.submitHolder.Size = new System.Drawing.Size(764, 194);

      this.Controls.AddRange(new Control[] { txtCompany, txtKey, txtData, btnBrowse, lstReports, btnList, btnVerify, cbFilter,
        btnCheckAll, btnCheckNone, btnOpen, btnBuild, holder, submitHolder });
      this.ClientSize = new System.Drawing.Size(780, 562);
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "FormsLite";
      this.ResumeLayout(false);
    }

    private void AddLabel(string text, int x, int y)
    {
      Label label = new Label();
      label.AutoSize = true;
      label.Location = new System.Drawing.Point(x, y);
      label.Text = text;
      this.Controls.Add(label);
    }

    private void btnBrowse_Click(object sender, EventArgs e)
    {
      OpenFileDialog ofd = new OpenFileDialog();
      ofd.Filter = "Payroll data (*.xml)|*.xml|All files (*.*)|*.*";
      if (ofd.ShowDialog(this) == DialogResult.OK) {
        txtData.Text = ofd.FileName;
      }
    }

    /// <summary>
    /// Reads the reports checked in the list into the SelectedReports (EEO-1 has no flag there).
    /// </summary>
    private void ReadReports()
    {
      // The indexes follow the order the items were added in InitializeComponent, so reordering
      // that list means changing these.
      reports.FederalW2 = lstReports.GetItemChecked(0);
      reports._1099 = lstReports.GetItemChecked(1);
      reports._941 = lstReports.GetItemChecked(2);
      reports._940 = lstReports.GetItemChecked(3);
      reports.SUTA = lstReports.GetItemChecked(4);
      reports.NewHire = lstReports.GetItemChecked(5);
      eeo = lstReports.GetItemChecked(6);
    }

    /// <summary>
    /// The catalogue names of the reports to file.
    /// </summary>
    private ArrayList ReportNames()
    {
      ArrayList names = new ArrayList();
      // The names are added in a fixed order, which becomes the order of the filings: with W-2 and
      // 941 checked the list is W2, 941.
      if (reports.FederalW2) names.Add("W2");
      if (reports._1099) names.Add("1099");
      if (reports._941) names.Add("941");
      if (reports._940) names.Add("940");
      if (reports.SUTA) names.Add("SUTA");
      if (reports.NewHire) names.Add("NEWHIRE");
      if (eeo) names.Add("EEO");
      return names;
    }

    private void btnList_Click(object sender, EventArgs e)
    {
      try {
        ReadReports();
        ListFilings(txtCompany.Text, txtKey.Text, txtData.Text);
      } catch (UserFriendlyException ufe) {
        VisualUtils.ShowError(ufe.Message, "Unable to List Filings");
      } catch (Exception ex) {
        Logger.WriteToLog(ex, "Error listing the filings.");
        VisualUtils.ShowError("The filings could not be listed.  More information: " + ex.Message, "Unable to List Filings");
      }
    }

    /// <summary>
    /// Asks the catalogue for the spec group of each report, and lists a filing for each in the holder.
    /// </summary>
    public FilingInfo[] ListFilings(string company, string key, string dataFile)
    {
      // Blank or all-space input stops here, before anything is read; btnList_Click shows this
      // message to the user unchanged.
      if (company.Trim().Length == 0 || key.Trim().Length == 0) {
        throw new UserFriendlyException("Enter the company name and the registration key you registered with.");
      }
      registration = new RegistrationInfo();
      registration.CompanyName = company.Trim();
      registration.RegistrationKey = key.Trim();

      XmlSourceIntegration source = new XmlSourceIntegration();
      source.Init(new string[] { dataFile });
      // The progress bars and label passed in are new and never added to the form, so no progress
      // is shown.
      MagDataSet data = source.Extract(new ProgressBar(), new ProgressBar(), new Label());
      if (data == null) {
        throw new UserFriendlyException("The payroll data file '" + dataFile + "' could not be read.");
      }
      // Only the first company row marked as submitter is used, even if there are several.
      DataRow[] submitter = data.CompanyInfoTable.Select("IsSubmitter = '1'");
      if (submitter.Length == 0) {
        throw new UserFriendlyException("The payroll data file has no submitting company.");
      }
      registration.TheirID = submitter[0]["CompanyID"].ToString();
      // Initialised because a ref argument must be definitely assigned before the call.
      DateTime repDate = DateTime.MinValue;
      MathUtils.TryDate(submitter[0]["ReportingDate"].ToString(), ref repDate);

      GSService gs = new GSService();
      ArrayList filings = new ArrayList();
      foreach (string name in ReportNames()) {
        FilingInfo fi = new FilingInfo(gs.GetFormSpecGroup(SubmitterWizardState.WebKey, name));
        // Made absolute against the current directory, which the constructor may have set to the
        // working folder.
        fi.InputXML = Path.GetFullPath(dataFile);
        fi.RepDate = repDate;
        fi.ActualCompanyName = submitter[0]["CompanyName"].ToString();
        fi.RegistrationInfo = registration;
        filings.Add(fi);
      }
      FilingInfo[] fis = (FilingInfo[])filings.ToArray(typeof(FilingInfo));
      holder.Init(fis, registration, false);
      listed = fis;

      // Rebuilt on every listing as All, Selected, then each distinct tax type in listing order;
      // filings typed A, B, A give All, Selected, A, B.
      cbFilter.Items.Clear();
      cbFilter.Items.Add("All");
      cbFilter.Items.Add("Selected");
      foreach (FilingInfo fi in fis) {
        if (!cbFilter.Items.Contains(fi.TaxType)) {
          cbFilter.Items.Add(fi.TaxType);
        }
      }
      // Clear left the index at -1, so this change raises SelectedIndexChanged, and the holder is
      // filtered with "All".
      cbFilter.SelectedIndex = 0;
      return fis;
    }

    private void cbFilter_SelectedIndexChanged(object sender, EventArgs e)
    {
      holder.Filter(cbFilter.Text);
    }

    private void btnCheckAll_Click(object sender, EventArgs e)
    {
      // Check All and Check None share this handler; the sender picks checking or unchecking,
      // applied to the filter currently shown.
      holder.SetHolderCheckState(sender == btnCheckAll, cbFilter.Text);
    }

    private void btnBuild_Click(object sender, EventArgs e)
    {
      // The filings built from the first holder replace whatever the second holder was listing.
      submitHolder.Init(holder.Build(), registration, true);
    }

    /// <summary>
    /// Reads back a filing that its build or its submission saved to fi.dat in its output folder, and lists it to
    /// file from its history (its submitter's status pages).
    /// </summary>
    private void btnOpen_Click(object sender, EventArgs e)
    {
      OpenFileDialog ofd = new OpenFileDialog();
      ofd.Filter = "Filed filings (fi.dat)|fi.dat|All files (*.*)|*.*";
      if (ofd.ShowDialog(this) != DialogResult.OK) {
        return;
      }
      try {
        FilingInfo fi;
        // The using block closes the file before the filing is listed.
        using (FileStream fs = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read)) {
          fi = (FilingInfo)new BinaryFormatter().Deserialize(fs);
        }
        // Marked before Init so that the holder receives it already flagged as coming from
        // history.
        fi.FromHistory = true;
        submitHolder.Init(new FilingInfo[] { fi }, fi.RegistrationInfo, true);
      } catch (Exception ex) {
        Logger.WriteToLog(ex, "Error reading a filed filing.");
        VisualUtils.ShowError("The filing could not be read.  More information: " + ex.Message, "Unable to Open Filing");
      }
    }

    /// <summary>
    /// Starts the verification of the employees' SSNs (the stand-alone filer's wizard) for the listed filings.
    /// </summary>
    private void btnVerify_Click(object sender, EventArgs e)
    {
      if (listed == null || listed.Length == 0) {
        VisualUtils.ShowError("List the filings first: their payroll data holds the employees to verify.", "No Filings Listed");
        return;
      }
      new StandAloneFilerWizard(listed, registration).Show(this);
    }
  }
}
