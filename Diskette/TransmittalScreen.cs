namespace Syvetix.Diskette
{
	using System;
	using System.Windows.Forms;
	using System.Xml;

	/**
	 * A partially completed transmittal form: the submitting company's details that the form asks for, filled in
	 * from the payroll data XML, for the user to copy onto the agency's form that goes with the media.
	 */
	public class TransmittalScreen : Form {
		private static readonly string[][] fields = new string[][] {
			new string[] { "CompanyName", "Name" }, new string[] { "EIN", "Employer identification number" },
			new string[] { "cAddress1", "Address" }, new string[] { "cAddress2", "" }, new string[] { "cCity", "City" },
			new string[] { "cState", "State" }, new string[] { "cZip", "ZIP code" }, new string[] { "ContactName", "Contact" },
			new string[] { "ContactPhone", "Phone" }, new string[] { "ContactEmail", "E-mail" },
			new string[] { "ReportingDate", "Reporting period" } };

		private ListView lvForm;
		private bool haveForm = false;

		public TransmittalScreen(int specID, string inputXML) {
			InitializeComponent();
			this.Text = "Transmittal Form (spec " + specID + ")";
			XmlDocument data = new XmlDocument();
			data.XmlResolver = null;
			data.Load(inputXML);
			XmlNode company = data.SelectSingleNode("/NewDataSet/Company[@IsSubmitter='1']");
			if (company == null)
				return;
			foreach (string[] field in fields) {
				XmlNode value = company.SelectSingleNode(".//" + field[0] + "/@Value");
				if (value != null && value.Value.Trim() != string.Empty)
					lvForm.Items.Add(new ListViewItem(new string[] { field[1], value.Value }));
			}
			haveForm = lvForm.Items.Count > 0;
		}

		/**
		 * There is something of the form to show.
		 */
		public bool HaveForm {
			get { return haveForm; }
		}

		private void InitializeComponent() {
			this.lvForm = new ListView();
			this.lvForm.Columns.Add("Box", 180);
			this.lvForm.Columns.Add("Value", 260);
			this.lvForm.Dock = DockStyle.Fill;
			this.lvForm.FullRowSelect = true;
			this.lvForm.View = View.Details;
			this.ClientSize = new System.Drawing.Size(460, 300);
			this.Controls.Add(this.lvForm);
			this.StartPosition = FormStartPosition.CenterParent;
		}
	}
}
