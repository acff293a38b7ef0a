/*
 * Edits a record file held as XML in a Windows Forms window: the file is read (decrypted first
 * when its first byte is not '<'), its record elements become a tree on the left, and the selected
 * record shows either as label and text box pairs or as a flex grid of its child records with a
 * column-totals grid beneath. Edits go straight into the "Value" attributes of the loaded
 * XmlDocument. Tree nodes carry references to their XmlNodes and elegrid2 maps each list cell to
 * its XmlElement, so both views share one in-memory document. Loading runs LoadXMLFile,
 * LoadDelPlain, then TraverseDoc, and selecting a node or tab runs RefreshView to draw the detail
 * or list view. Closing, Retotal and Save a Copy call SaveIt, which rebuilds a document from the
 * tree root's XML, appends the record-count comment kept in numemps, and encrypts the result when
 * the loaded file was encrypted.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Xml;
using System.Drawing.Text;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Reflection;
using Syvetix.GSUtils;


namespace Syvetix.StandAloneFiler
{
	/// <summary>
	/// Summary description for Editor.
	/// </summary>
	public class Editor : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TabPage tabdetail;
		private System.Windows.Forms.TabPage tablist;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TreeView tv;
		private System.Windows.Forms.TabControl tabs;
		/// <summary>
		/// Path of the file being edited; it is read on load and overwritten by SaveIt on close and
		/// on Retotal, while Save a Copy writes elsewhere and leaves this path unchanged.
		/// </summary>
		string xfile;
		private Bitmap def;
		private Bitmap node;
		private System.Windows.Forms.Panel pantop;
		private System.Windows.Forms.Panel panbot;
		private System.Windows.Forms.Splitter splitside;
		private System.Windows.Forms.Panel panbig;
		private System.Windows.Forms.Panel pangrid2s;
		private System.Windows.Forms.Panel panrest;
		private System.Windows.Forms.Splitter splitmid;
		private System.Windows.Forms.Splitter splitbot;
		private System.Windows.Forms.TextBox txtContents;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private Bitmap text;
		/// <summary>
		/// First key tried by LoadXMLFile for decryption, and passed on to td by Retotal.
		/// </summary>
		private string regkey;
		/// <summary>
		/// Called by Retotal with the file path, compname and regkey after the current edits are
		/// saved, before the file is reloaded.
		/// </summary>
		TotalDelegate td;
		private System.Windows.Forms.MenuItem menuExport;
        private System.Drawing.Printing.PrintDocument printDocument1;
		/// <summary>
		/// List-view grid: row 0 holds field names, column 0 holds record element names, and cell
		/// [r, c] mirrors elegrid2[c - 1, r - 1].
		/// </summary>
		MyGrid grid2;
		/// <summary>
		/// Two-row grid under grid2 that Fillgrid2 fills with the header and sum of each column
		/// that can be totalled.
		/// </summary>
		MyGrid totals2;
		string compname;
		/// <summary>
		/// Upper-case column headers that Fillgrid2 never totals; filled in Editor_Load and also
		/// handed to grid2.
		/// </summary>
		ArrayList nontotals = new ArrayList();
		Color r1, r2;
        private System.Windows.Forms.MenuItem menuItem6;
        /// <summary>
        /// Indexed [grid column - 1, grid row - 1]; holds the XmlElement behind each list cell so
        /// cell edits, row adds and deletes, and sorting reach the XML. Fillgrid2 rebuilds it on
        /// every list refresh.
        /// </summary>
        System.Xml.XmlElement[,] elegrid2;
        /// <summary>
        /// Indicates whether the loaded file was encrypted, so that saves are encrypted as well.
        /// </summary>
        private bool Encrypted = false;

        /// <summary>
        /// Set by LoadDelPlain to a comment holding a ten-digit count, e.g.
        /// "&lt;!--0000000042--&gt;", and appended after the XML by SaveIt so the count survives a
        /// save.
        /// </summary>
        private string numemps = ""; //Will contain xml-encoded.


        /// <summary>
        /// Set only by Discard Changes so Editor_Closing skips the save that otherwise runs on
        /// every close.
        /// </summary>
        bool discard = false;

        /// <summary>
        /// Colors are applied before InitializeComponent, and the file is not read here;
        /// Editor_Load does that once the form is shown.
        /// </summary>
        public Editor(string xfile, string regkey, string compname, TotalDelegate td, Color r1, Color r2, Color rback, Color rfront)
		{
			this.td = td;
			this.compname = compname;
			this.r1 = r1; this.r2 = r2;
			this.BackColor = rback;
			this.ForeColor = rfront;
		
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// These bitmaps come from resources embedded beside the Editor type; Editor_Load adds
			// them to the tree's image list in the order def, node, text, giving image indexes 0,
			// 1 and 2.
			node = new Bitmap(this.GetType(), "node.gif");
			def = new Bitmap(this.GetType(), "def.gif");
			text  = new Bitmap(this.GetType(), "text.gif");
			this.xfile = xfile;
			this.regkey = regkey;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Editor));
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuExport = new System.Windows.Forms.MenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tv = new System.Windows.Forms.TreeView();
			this.splitside = new System.Windows.Forms.Splitter();
			this.panel2 = new System.Windows.Forms.Panel();
			this.tabs = new System.Windows.Forms.TabControl();
			this.tabdetail = new System.Windows.Forms.TabPage();
			this.tablist = new System.Windows.Forms.TabPage();
			this.panbig = new System.Windows.Forms.Panel();
			this.pangrid2s = new System.Windows.Forms.Panel();
			this.splitmid = new System.Windows.Forms.Splitter();
			this.pantop = new System.Windows.Forms.Panel();
			this.grid2 = new Syvetix.StandAloneFiler.MyGrid();
			this.panbot = new System.Windows.Forms.Panel();
			this.totals2 = new Syvetix.StandAloneFiler.MyGrid();
			this.splitbot = new System.Windows.Forms.Splitter();
			this.panrest = new System.Windows.Forms.Panel();
			this.txtContents = new System.Windows.Forms.TextBox();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tabs.SuspendLayout();
			this.tablist.SuspendLayout();
			this.panbig.SuspendLayout();
			this.pangrid2s.SuspendLayout();
			this.pantop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid2)).BeginInit();
			this.panbot.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.totals2)).BeginInit();
			this.panrest.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem4});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem2,
            this.menuItem6,
            this.menuItem3});
			this.menuItem1.Text = "&File";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 0;
			this.menuItem2.Text = "Save a Copy";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 1;
			this.menuItem6.Text = "Discard Changes";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.Text = "Done Editing";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 1;
			this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem5,
            this.menuExport});
			this.menuItem4.Text = "Tools";
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 0;
			this.menuItem5.Text = "Retotal";
			this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
			// 
			// menuExport
			// 
			this.menuExport.Index = 1;
			this.menuExport.Text = "Export To Excel";
			this.menuExport.Click += new System.EventHandler(this.menuExport_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.tv);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(200, 594);
			this.panel1.TabIndex = 0;
			// 
			// tv
			// 
			this.tv.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tv.FullRowSelect = true;
			this.tv.HideSelection = false;
			this.tv.Location = new System.Drawing.Point(0, 0);
			this.tv.Name = "tv";
			this.tv.Size = new System.Drawing.Size(200, 594);
			this.tv.TabIndex = 0;
			this.tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_AfterSelect);
			this.tv.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tv_MouseUp);
			// 
			// splitside
			// 
			this.splitside.BackColor = System.Drawing.Color.Black;
			this.splitside.Location = new System.Drawing.Point(200, 0);
			this.splitside.Name = "splitside";
			this.splitside.Size = new System.Drawing.Size(3, 594);
			this.splitside.TabIndex = 1;
			this.splitside.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.tabs);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(203, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(629, 594);
			this.panel2.TabIndex = 2;
			// 
			// tabs
			// 
			this.tabs.Controls.Add(this.tabdetail);
			this.tabs.Controls.Add(this.tablist);
			this.tabs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabs.Location = new System.Drawing.Point(0, 0);
			this.tabs.Name = "tabs";
			this.tabs.SelectedIndex = 0;
			this.tabs.Size = new System.Drawing.Size(629, 594);
			this.tabs.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			this.tabs.TabIndex = 0;
			this.tabs.SelectedIndexChanged += new System.EventHandler(this.tabs_SelectedIndexChanged);
			this.tabs.SizeChanged += new System.EventHandler(this.tabs_SizeChanged);
			this.tabs.Resize += new System.EventHandler(this.tabs_Resize);
			// 
			// tabdetail
			// 
			this.tabdetail.AutoScroll = true;
			this.tabdetail.BackColor = System.Drawing.Color.White;
			this.tabdetail.Location = new System.Drawing.Point(4, 22);
			this.tabdetail.Name = "tabdetail";
			this.tabdetail.Size = new System.Drawing.Size(621, 568);
			this.tabdetail.TabIndex = 0;
			this.tabdetail.Text = "Detail View";
			// 
			// tablist
			// 
			this.tablist.Controls.Add(this.panbig);
			this.tablist.Location = new System.Drawing.Point(4, 22);
			this.tablist.Name = "tablist";
			this.tablist.Size = new System.Drawing.Size(621, 568);
			this.tablist.TabIndex = 1;
			this.tablist.Text = "ListView";
			// 
			// panbig
			// 
			this.panbig.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.panbig.Controls.Add(this.pangrid2s);
			this.panbig.Controls.Add(this.splitbot);
			this.panbig.Controls.Add(this.panrest);
			this.panbig.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panbig.Location = new System.Drawing.Point(0, 0);
			this.panbig.Name = "panbig";
			this.panbig.Size = new System.Drawing.Size(621, 568);
			this.panbig.TabIndex = 5;
			// 
			// pangrid2s
			// 
			this.pangrid2s.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.pangrid2s.Controls.Add(this.splitmid);
			this.pangrid2s.Controls.Add(this.pantop);
			this.pangrid2s.Controls.Add(this.panbot);
			this.pangrid2s.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pangrid2s.Location = new System.Drawing.Point(0, 27);
			this.pangrid2s.Name = "pangrid2s";
			this.pangrid2s.Size = new System.Drawing.Size(621, 541);
			this.pangrid2s.TabIndex = 1;
			// 
			// splitmid
			// 
			this.splitmid.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitmid.Location = new System.Drawing.Point(0, 474);
			this.splitmid.Name = "splitmid";
			this.splitmid.Size = new System.Drawing.Size(621, 3);
			this.splitmid.TabIndex = 5;
			this.splitmid.TabStop = false;
			// 
			// pantop
			// 
			this.pantop.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pantop.Controls.Add(this.grid2);
			this.pantop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pantop.Location = new System.Drawing.Point(0, 0);
			this.pantop.Name = "pantop";
			this.pantop.Size = new System.Drawing.Size(621, 477);
			this.pantop.TabIndex = 4;
			// 
			// grid2
			// 
			this.grid2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid2.Location = new System.Drawing.Point(0, 0);
			this.grid2.Name = "grid2";
			this.grid2.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("grid2.OcxState")));
			this.grid2.PrevSel = new System.Drawing.Point(0, 0);
			this.grid2.Size = new System.Drawing.Size(621, 477);
			this.grid2.TabIndex = 0;
			this.grid2.Scroll += new System.EventHandler(this.grid2_Scroll);
			this.grid2.SelChange += new System.EventHandler(this.grid2_SelChange);
			this.grid2.MouseUpEvent += new AxMSFlexGridLib.DMSFlexGridEvents_MouseUpEventHandler(this.grid2_MouseUpEvent);
			this.grid2.KeyPressEvent += new AxMSFlexGridLib.DMSFlexGridEvents_KeyPressEventHandler(this.grid2_KeyPressEvent);
			this.grid2.DblClick += new System.EventHandler(this.grid2_DblClick);
			this.grid2.ClickEvent += new System.EventHandler(this.grid2_ClickEvent);
			this.grid2.SizeChanged += new System.EventHandler(this.grid2_SizeChanged);
			this.grid2.Enter += new System.EventHandler(this.grid2_Enter);
			// 
			// panbot
			// 
			this.panbot.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panbot.Controls.Add(this.totals2);
			this.panbot.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panbot.Location = new System.Drawing.Point(0, 477);
			this.panbot.Name = "panbot";
			this.panbot.Size = new System.Drawing.Size(621, 64);
			this.panbot.TabIndex = 3;
			// 
			// totals2
			// 
			this.totals2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.totals2.Location = new System.Drawing.Point(0, 0);
			this.totals2.Name = "totals2";
			this.totals2.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("totals2.OcxState")));
			this.totals2.PrevSel = new System.Drawing.Point(0, 0);
			this.totals2.Size = new System.Drawing.Size(621, 64);
			this.totals2.TabIndex = 0;
			// 
			// splitbot
			// 
			this.splitbot.BackColor = System.Drawing.Color.Black;
			this.splitbot.Cursor = System.Windows.Forms.Cursors.HSplit;
			this.splitbot.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitbot.Enabled = false;
			this.splitbot.Location = new System.Drawing.Point(0, 24);
			this.splitbot.Name = "splitbot";
			this.splitbot.Size = new System.Drawing.Size(621, 3);
			this.splitbot.TabIndex = 3;
			this.splitbot.TabStop = false;
			// 
			// panrest
			// 
			this.panrest.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panrest.Controls.Add(this.txtContents);
			this.panrest.Dock = System.Windows.Forms.DockStyle.Top;
			this.panrest.Location = new System.Drawing.Point(0, 0);
			this.panrest.Name = "panrest";
			this.panrest.Size = new System.Drawing.Size(621, 24);
			this.panrest.TabIndex = 2;
			// 
			// txtContents
			// 
			this.txtContents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtContents.Location = new System.Drawing.Point(0, 0);
			this.txtContents.Name = "txtContents";
			this.txtContents.Size = new System.Drawing.Size(621, 20);
			this.txtContents.TabIndex = 0;
			this.txtContents.TextChanged += new System.EventHandler(this.txtContents_TextChanged);
			// 
			// Editor
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(832, 594);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.splitside);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Name = "Editor";
			this.Text = "Editor";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Editor_Closing);
			this.Load += new System.EventHandler(this.Editor_Load);
			this.Resize += new System.EventHandler(this.Editor_Resize);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.tabs.ResumeLayout(false);
			this.tablist.ResumeLayout(false);
			this.panbig.ResumeLayout(false);
			this.pangrid2s.ResumeLayout(false);
			this.pantop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid2)).EndInit();
			this.panbot.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.totals2)).EndInit();
			this.panrest.ResumeLayout(false);
			this.panrest.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Builds the tree's image list, loads the file, wires the two grids together, and then
		/// opens the list view on the root node.
		/// </summary>
		private void Editor_Load(object sender, System.EventArgs e)
		{
			DateTime dt1 = DateTime.Now;

			// The order of these adds fixes the image indexes used elsewhere: 1 (node) marks
			// records added in the editor and 2 (text) marks loaded records and the root.
			tv.ImageList = new ImageList();
			tv.ImageList.Images.Add(def);
			tv.ImageList.Images.Add(node);
			tv.ImageList.Images.Add(text);
		
			LoadXMLFile(xfile);
			// Passes the totals grid to grid2, and syncs totals2's column selection whenever grid2
			// scrolls.
			grid2.Setgrid2(totals2);
			grid2.Scroll +=new EventHandler(gridscroll);
			totals2.Scroll += new EventHandler(totalsscroll);
            grid2.changedbox = this.txtContents;
			// These fields are identifiers, codes and address lines whose digits would otherwise
			// be summed like amounts.
			nontotals.Add("SSN");
			nontotals.Add("ZIP");
			nontotals.Add("ZIPEXTENSION");
			nontotals.Add("EMPLOYMENTCODE");
			nontotals.Add("ESTABLISHMENTNUMBER");
			nontotals.Add("ADDRESS3");
			nontotals.Add("ADDRESS2");
			nontotals.Add("ADDRESS1");
			nontotals.Add("EIN");
            nontotals.Add("TERMINATEDINDICATOR");
            nontotals.Add("STATESUTAID");
            nontotals.Add("COUNTRYCODE");
            nontotals.Add("COUNTRYNAME");
            nontotals.Add("FOREIGNPOSTAL");
            nontotals.Add("BRANCHCODE");
            nontotals.Add("STATEW2ID");
            nontotals.Add("OTHEREIN");
            nontotals.Add("ENTITYID");
            nontotals.Add("TYPEOFENTITYID");
			grid2.nontotals = nontotals;
			
			DateTime dt2 = DateTime.Now;

			// Selecting the root fires tv_AfterSelect, and switching to tab 1 fires
			// tabs_SelectedIndexChanged, so the list view of the root is drawn. When loading
			// failed the tree is empty, Nodes[0] throws, and the catch leaves the form as it is.
			try
			{
				tv.SelectedNode = tv.Nodes[0];
				tabs.SelectedIndex = 1;
			}
			catch
			{

			}

			DateTime dt3 = DateTime.Now;

			TimeSpan tsd = (dt2 - dt1);
			TimeSpan tsl = (dt3 - dt2);

			string xxd = tsd.ToString();
			string xxl = tsl.ToString();
		}

		/// <summary>
		/// Copying ColSel keeps the selected column of the totals grid in step with the main grid
		/// while it scrolls.
		/// </summary>
		private void gridscroll(object sender, EventArgs ea)
		{
			totals2.ColSel = grid2.ColSel;
		}
		private void totalsscroll(object sender, EventArgs ea)
		{
			
		}
	
		/// <summary>
		/// A file whose first byte is '&lt;' is parsed as plain XML. Any other file is decrypted
		/// into a sibling file named with ".plain", that copy is parsed, and it is deleted
		/// afterwards.
		/// </summary>
		private void LoadXMLFile(string fname)
		{
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Assumed encrypted until the first byte proves otherwise; SaveIt reads this flag
                // to decide whether to encrypt again.
                Encrypted = true;

				byte[] chkb = new byte[2];
				using(FileStream fs = new FileStream(fname, FileMode.Open))
				{
                    fs.Read(chkb, 0, 2);
				}

				// Only the first of the two bytes read is tested; it is compared with the code of
				// '<' (60).
				if(chkb[0] == '<')
				{
					Encrypted = false;
					LoadDelPlain(fname);
				}
				else
				{
					// regkey is tried first; if Decrypt64 throws for any reason, including a key
					// shorter than 16 characters, decryption is retried with the fixed literal
					// key.
					try 
					{
						Decrypt64(fname, regkey, fname + ".plain");
					}
					catch
					{
						//Files encrypted with the default key are decrypted here.
						Decrypt64(fname, "KEY_PLACEHOLDER1", fname + ".plain");
					}
					try
					{
						LoadDelPlain(fname + ".plain");
					}
					finally
					{
						// The decrypted copy is deleted even when parsing throws, so no plain copy
						// is left beside the encrypted file.
						File.Delete(fname + ".plain");
					}
				}
          
            }
            catch 
            {
                // Any failure, including a failed second decryption, ends here; the form stays
                // open with whatever the tree held before.
                System.Windows.Forms.MessageBox.Show("Can not open the file for editing.", "Error Opening File", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { this.Cursor = Cursors.Default; }
		}

		/// <summary>
		/// Parses the file into the tree, then reads the record count from the comment trailing the
		/// XML. A failure in either step shows an error and closes the form.
		/// </summary>
		private void LoadDelPlain(string fname)
		{
			XmlDocument xd = null;
			FileStream fs = null;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                XmlNode xn;
                try
                {
                    using(fs = new FileStream(fname, FileMode.Open, FileAccess.Read))
                    {
                        xd = new XmlDocument();
                        xd.Load(fs);

                        xn = xd.DocumentElement;
                        // Clearing first lets Retotal reload the same form without keeping the old
                        // nodes.
                        tv.Nodes.Clear();

                        // The root node wraps the document element and is labelled with its name;
                        // SaveIt later uses that label as the root element name.
                        TXNode txn = new TXNode(xn.Name, xn);
                        tv.Nodes.Add(txn);
                        TraverseDoc(txn);

                        tv.Nodes[0].ImageIndex = 2;
                        txn.ExpandAll();

                        fs.Close();
                    }
                }
                catch (Exception e)
                {
                    e.ToString();
                    System.Windows.Forms.MessageBox.Show("Can not open the resultant file for editing.", "Error Opening File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Closing here runs Editor_Closing, which skips saving while the tree holds no
                    // nodes.
                    Close();
                    return;
                }

				try
				{
					using(fs = new FileStream(fname, FileMode.Open))
					{
						// The trailer written by SaveIt is "<!--" plus ten digits plus "-->", 17
						// bytes; the last 15 bytes hold "--0000000042-->" for a count of 42, and
						// reading 100 bytes just takes whatever remains.
						fs.Seek(fs.Length - 15, SeekOrigin.Begin);

						byte[] buff = new byte[100];
						fs.Read(buff, 0, 100);

						string realnum;

						realnum = System.Text.Encoding.ASCII.GetString(buff, 0, 100);
						realnum = realnum.Replace("-", "");
						realnum = realnum.Replace("<", "");
						realnum = realnum.Replace(">", "");
						realnum = realnum.Replace("!", "");
						realnum = realnum.Replace(" ", "");
						// Once "-", "<", ">", "!" and spaces are stripped, only digits should
						// remain; "0000000042" parses to 42, and D10 pads it back to "0000000042".
						int numinr = Int32.Parse(realnum);
						realnum = numinr.ToString("D10");

			
						fs.Close();

						numemps = "<!--" + realnum + "-->";
					}
				}
				catch(Exception)
				{
					// The original error is replaced with this message, which the outer catch
					// shows before closing the form.
					throw new Exception("Error getting the number of records in the saved file.");
				}

				tv.SelectedNode = tv.Nodes[0];
                    
				xd = null;

            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Unexpected Error while rendering the resultant file into a tree. (" + e.Message + ")", "Error Rendering File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }
            finally { this.Cursor = Cursors.Default; }
		}

		/// <summary>
		/// Adds a tree node for every child of parent.XNode that shares its namespace and has
		/// IsRecord="True", then recurses into it, so the tree follows how record elements nest.
		/// Children without that attribute, such as field elements and text nodes, are left out of
		/// the tree.
		/// </summary>
		private void TraverseDoc(TXNode parent)
		{
            
			TXNode txn = null;

			foreach(XmlNode xn in parent.XNode.ChildNodes)
			{
				if(xn.NamespaceURI == parent.XNode.NamespaceURI)
				{
					// The null-conditional guards child nodes with no attribute collection, such
					// as text and comment nodes.
					if(xn.Attributes?.GetNamedItem("IsRecord") != null && xn.Attributes.GetNamedItem("IsRecord").Value == "True")
					{
						//We know for sure this child is an IsRecord.
						XmlNode intnames = xn.Attributes.GetNamedItem("DefineVals");
						// The label adds the first "~"-separated part of DefineVals: element EMP
						// with DefineVals "Smith~123" is shown as "EMP - Smith".
						string ndname = intnames != null ? xn.Name + " - " + intnames.Value.Split('~')[0] : xn.Name;
						txn = new TXNode(ndname, xn);
						txn.ImageIndex = 2;
						parent.Nodes.Add(txn);

						//If the child is an IsRecord, then we want to recursively search him...
						//becomes quite CPU intensive though.
						TraverseDoc(txn);
					}
				}
			}
		}

		private void tv_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
            RefreshView();
		}

		/// <summary>
		/// Draws whichever tab is active. Any exception is swallowed, so a failed refresh leaves
		/// the view partly drawn.
		/// </summary>
		private void RefreshView()
		{
			try
			{
				if(tabs.SelectedTab == tabdetail)
					RefreshDetails();
				else
					RefreshList();
			}
			catch(Exception e)
			{
				e.ToString();
			}
		}

		/// <summary>
		/// Handler for every detail-view text box; it writes the box's text into the Value
		/// attribute of the matching field element of the selected record.
		/// </summary>
		private void DetailChanged(object sender, EventArgs ea)
		{
			TextBox t = (TextBox) sender;
	
			TXNode m = (TXNode) tv.SelectedNode;
			if(m == null) tv.SelectedNode = tv.Nodes[0];
			XmlNode p = m.XNode;

			Label l = null;

			// RefreshDetails places each label and its text box at the same Y, so the label
			// sharing the sender's Y names the field being edited.
			foreach(Control c in tabdetail.Controls)
			{
				Label q = c as Label;
				if(q == null) continue;
				if(q.Location.Y == t.Location.Y) 
				{
					l = q;
					break;
				}
			}

			//Get the child xmlnode, from p, that refers to this label's data,
			//IE the Att element whose name is l.Text.
			try
			{
				// GetFakeAttribNode returns the first direct child whose element name equals the
				// label text; a null result falls to the catch, which logs the error and shows a
				// message.
				XmlNode qq =  GetFakeAttribNode(p, l.Text);
                XmlAttribute xa = qq.Attributes["Value"];
                xa.Value = t.Text;
			}
            catch (Exception ee)
            {
                Logger.WriteToLog(ee, "Error while saving change.");
                VisualUtils.ShowError("Syvetix could not save this change to your file.  If you are currently using 'Detail' mode, try using the 'List' mode, or vice versa.", "Save Error");
                return;
            }
		}

		/// <summary>
		/// Clears the detail tab and draws it again for the selected node. The root shows only its
		/// name and the record count; any other node shows one label and text box row for each of
		/// its fields.
		/// </summary>
		private void RefreshDetails()
		{
			// Export reads grid2, which is not shown on this tab.
			menuExport.Enabled = false;
			TXNode txn = (TXNode) tv.SelectedNode;
			tabdetail.Controls.Clear();

			string name;

			string realnum;
			Label l;
            // The root node gets a summary rather than fields; the count comes from numemps with
            // its comment punctuation stripped.
            if (txn == tv.Nodes[0])
            {
                realnum = numemps;
                l = new Label();
                l.Width = 200;
                l.Text = "This is the data for ";
                l.Text += txn.XNode.Name;
                l.Location = new Point(10, 10);

                tabdetail.Controls.Add(l);

                realnum = realnum.Replace("-", "");
                realnum = realnum.Replace(">", "");
                realnum = realnum.Replace("<", "");
                realnum = realnum.Replace("!", "");
                realnum = realnum.Trim();

                l = new Label();
                l.Width = 500;
                l.Text = "(Number of elements in file: " + realnum + ")";
                l.Location = new Point(10, 40);

                tabdetail.Controls.Add(l);
            }
            else
            {
                XmlNode xn = txn.XNode;
                Point p = new Point(10, 10);
                Color back = Color.FromArgb(215, 230, 254);

                // The hashtable keys come out in no fixed order, so they are put in order next.
                NameAtts vals = GetMyTextNodes(xn);
                Hashtable ht = (((NameAtts)vals).atts);

                // The bubble sort below orders keys by the integer Start attribute of each field:
                // with ZIP at Start 40 before NAME at Start 1, the pair is swapped so NAME comes
                // first.
                ArrayList keys = new ArrayList(ht.Keys);

                //Spin through as many times as it takes to order this list of keys s.t.
                //It can go out in the same order that the fastform did.
                for (int i = 0; i < keys.Count; i++) for (int j = 0; j < keys.Count - 1; j++)
                    {
                        string n1 = (string)keys[j];
                        string n2 = (string)keys[j + 1];

                        XmlElement xe1 = (XmlElement)ht[n1];
                        XmlElement xe2 = (XmlElement)ht[n2];

                        string spos1 = xe1.GetAttribute("Start");
                        string spos2 = xe2.GetAttribute("Start");

                        int s1 = 0; int s2 = 0;
                                               

                        // A pair is swapped only when both Start values pass MathUtils.TryInt; if
                        // either fails, that pair keeps its order.
                        if (MathUtils.TryInt(spos1, ref s1))
                        {
                            if (MathUtils.TryInt(spos2, ref s2))
                            {
                                if (s1 > s2)
                                {
                                    string str = (string)keys[j];
                                    keys[j] = keys[j + 1];
                                    keys[j + 1] = str;
                                }
                            }
                        }
                    }
                

                // Each row puts a 200-pixel label at X=10 and a 350-pixel text box right after it,
                // then moves down 20 pixels; DetailChanged relies on the two sharing one Y.
                for (int i = 0; i < keys.Count; i++)
                {
                    name = (string)keys[i];

                    l = new Label();
                    l.Text = name;
                    l.Width = 200;
                    l.Location = p;
                    l.BackColor = back;
                    l.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    tabdetail.Controls.Add(l);

                    p.X += l.Width;

                    TextBox t = new TextBox();
                    t.BackColor = back;
                    t.Location = p;
                    t.Width = 350;
                    t.Text = ((XmlElement)ht[name]).Attributes["Value"].Value;
                    t.TextChanged += new EventHandler(DetailChanged);
                    tabdetail.Controls.Add(t);
                    l.Height = t.Height;

                    // Swaps between light blue and white so consecutive rows alternate.
                    back = back == Color.FromArgb(215, 230, 254) ? Color.White : Color.FromArgb(215, 230, 254);

                    p.Y += 20;
                    p.X = 10;
                }
            }
		}

		/// <summary>
		/// Collects the record children of the selected node and passes them to Fillgrid2; any
		/// error is logged and the grid keeps what it last showed.
		/// </summary>
		private void RefreshList()
		{
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.menuExport.Enabled = true;

                TXNode txn = (TXNode)tv.SelectedNode;
                if (txn == null) return;

                XmlNode xn = txn.XNode;

                ArrayList xrows = new ArrayList();
                //We have to make sure we only take in one type of record

                string typer = "";

                // Only children with IsRecord="True" are taken, and only those named like the
                // first one found: with EMP, TOT, EMP children, both EMP records are shown and TOT
                // is skipped.
                foreach (XmlNode xx in xn.ChildNodes)
                {
                    XmlAttribute xa = xx.Attributes?["IsRecord"];
                    if (xa == null || xa.Value.Trim() != "True") continue;
                    if (typer == "") typer = xx.Name;
                    if (xx.Name != typer) continue;
                    xrows.Add(GetMyTextNodes(xx));
                }
                Fillgrid2(xrows);
            }
            catch (Exception ee)
            {
                Logger.WriteToLog("Error during refresh list.", ee);
            }
            finally { this.Cursor = Cursors.Default; }
		}

		/// <summary>
		/// Rebuilds grid2, elegrid2 and totals2 from the records' field tables, using the first
		/// record's fields as the columns. Any field of a later record that has no column of its
		/// name is left out, and a column missing from a record throws and aborts the fill.
		/// </summary>
		private void Fillgrid2(System.Collections.ArrayList xrows)
		{
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The grid is reset to one header cell before rows are appended; with no records
                // it stays that way and the edit box is blanked.
                grid2.Clear();
                grid2.Rows = 1; grid2.Cols = 1;

                DateTime b4r1 = DateTime.Now;

                grid2.EditAll();
                grid2.AllowUserResizing = MSFlexGridLib.AllowUserResizeSettings.flexResizeColumns;
                totals2.AllowUserResizing = MSFlexGridLib.AllowUserResizeSettings.flexResizeColumns;

                if (xrows.Count < 1)
                {
                    txtContents.Text = "";
                    return;
                }

                for (int i = 0; i < xrows.Count; i++)
                {
                    NameAtts oonee = (NameAtts)xrows[i];
                    // Each AddItem appends a row at index Rows, so record i (from 0) lands in row
                    // i + 1 with its element name in column 0.
                    grid2.AddItem(oonee.name, grid2.Rows);
                }

                NameAtts noonee = (NameAtts)xrows[0];
                // Column count is the first record's field count plus the name column, so every
                // row is laid out by the first record.
                grid2.Cols = noonee.atts.Count + 1;

                ArrayList keys = new ArrayList(noonee.atts.Keys);

                //Spin through as many times as it takes to order this list of keys s.t.
                //It can go out in the same order that the fastform did.
                for (int i = 0; i < keys.Count - 1; i++) for (int j = 0; j < keys.Count - 1; j++)
                    {
                        string n1 = (string)keys[j];
                        string n2 = (string)keys[j + 1];

                        string spos1 = ((XmlElement)noonee.atts[n1]).GetAttribute("Start");
                        string spos2 = ((XmlElement)noonee.atts[n2]).GetAttribute("Start");

                        int s1 = 0; int s2 = 0;

                        bool s1int = MathUtils.TryInt(spos1, ref s1);
                        bool s2int = MathUtils.TryInt(spos2, ref s2);

                        if (s1int && s2int && s1 > s2)
                        {
                            string temp = (string)keys[j];
                            keys[j] = keys[j + 1];
                            keys[j + 1] = temp;
                        }
                    }

                // With row 0, TextArray index i is column i, so these calls write the sorted field
                // names into the header row.
                for (int i = 1; i <= noonee.atts.Count; i++)
                {
                    string name = (string)keys[i - 1];
                    grid2.set_TextArray(i, name);
                }

                // Sized by column and row counts including the header row and name column, so it
                // has one spare slot in each dimension; cells map to [col - 1, row - 1].
                elegrid2 = new XmlElement[grid2.Cols, grid2.Rows];
                grid2.Visible = false;

                DateTime aftrs = DateTime.Now;

                for (int i = 1; i <= xrows.Count; i++)
                {
                    NameAtts nm = (NameAtts)xrows[i - 1];

                    for (int j = 1; j < grid2.Cols; j++)
                    {
                        //Need those associated XmlElements to ensure the editor-->xml binding is there
                        //For saving.
                        string hdrname = grid2.GetColHeader(j);
                        // Each cell is looked up by its column header in that row's table, so the
                        // element bound to a cell always has that header's name or a numbered
                        // variant from GetMyTextNodes.
                        XmlElement mele = (XmlElement)nm.atts[hdrname];
                        elegrid2[j - 1, i - 1] = mele;

                        string attval = string.Empty;

                        // A record lacking a field named by a header throws here; RefreshList
                        // catches it and logs it, leaving the grid hidden.
                        if (mele != null)
                        {
                            attval = mele.Attributes["Value"].Value;
                        }
                        else
                        {
                            // this attribute's name doesn't match the element's name
                            // thats bad, and possibly caused by conflicting field names
                            //  ENFIELDNAME1, ENFIELDNAME2 etc
                            throw new Exception("Can not display editor in list mode because cannot find an XML element to bind to one of the cells.  Specifically a cell named " + hdrname + " for row # " + i);
                        }

                        grid2[i, j] = attval;
                        
                        // The last row sets each column's alignment: a blank value or one with any
                        // letter makes the column left-aligned, so "Smith" is left-aligned while
                        // "123.45" keeps the default.
                        if (i == xrows.Count)
                        {
                            try
                            {
                                bool jagged = true;
                                if (attval == null || attval.Trim().Length == 0)
                                    jagged = false;
                                else
                                    foreach (char c in attval)
                                        if (Char.IsLetter(c))
                                        {
                                            jagged = false;
                                            break;
                                        }
                                if (!jagged)
                                {
                                    grid2.set_ColAlignment(j, (short)MSFlexGridLib.AlignmentSettings.flexAlignLeftCenter);
                                    
                                }
                            }
                            catch (Exception ee)
                            {
                                ee.ToString();
                            }
                        }
                    }
                }

                DateTime prints = DateTime.Now;

                try
                {
                    Resizegrid2s();
                }
                catch (Exception ee)
                {
                    ee.ToString();
                }
                grid2.Visible = true;

                TimeSpan tz = aftrs - b4r1;
                TimeSpan tw = prints - aftrs;
                string tzx = tz.ToString();
                string twx = tw.ToString();

                // Only columns not listed in nontotals and whose ColTotal is not NaN get a totals
                // column; with headers SSN, WAGES and NAME, SSN is skipped by nontotals, NAME is
                // skipped when its total is NaN, and WAGES becomes totals column 0.
                totals2.Rows = 2;
                totals2.Cols = grid2.Cols;

                int totalCounter = 0;
                for (int col = 1; col < totals2.Cols; col++)
                {
                    double aTotal = grid2.ColTotal(col);
                    string colHeader = grid2.get_TextArray(col);

                    //Dont c.out any columns that should fail the numeric match.
                    if (nontotals.Contains(colHeader.ToUpper()))
                        continue;

                    //Dont c.out any columns that somehow wasn't actually a hidden numeric and resulted in a nan.
                    if (double.IsNaN(aTotal))
                    {
                        continue;
                    }

                    totals2[0, totalCounter] = grid2.get_TextArray(col);
                    totals2[1, totalCounter] = aTotal.ToString();
                    totals2.set_ColWidth(totalCounter, grid2.get_ColWidth(col));
                    totalCounter++;
                }
                totals2.Cols = totalCounter;
                
                grid2.BorderStyle = MSFlexGridLib.BorderStyleSettings.flexBorderSingle;

                // Selecting the first data cell and copying it to the edit box fires
                // txtContents_TextChanged, which on the list tab writes the same value back into
                // that cell and its element.
                if (grid2.Rows > 1 && grid2.Cols > 1)
                {
                    grid2.Row = 1;
                    grid2.Col = 1;

                    txtContents.Text = grid2.Text;
                }


                grid2.Visible = true;
                DateTime aftrp = DateTime.Now;

                TimeSpan pru = aftrp - prints;
                string pruu = pru.ToString();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally { this.Cursor = Cursors.Default; }
		}

		/// <summary>
		/// Sets each column width in twips as the larger of a header-based and a data-based
		/// estimate, with scrolling and display turned off while widths change.
		/// </summary>
		private void Resizegrid2s()
		{
            try
            {
                this.Cursor = Cursors.WaitCursor;

                grid2.ScrollBars = MSFlexGridLib.ScrollBarsSettings.flexScrollNone;
                grid2.Enabled = false; grid2.Visible = false;
                totals2.Cols = grid2.Cols;

                ArrayList a = new ArrayList();
                a.Add("hey");

                for (int i = 1; i < grid2.Cols; i++)
                {
                    string txt = grid2.get_TextArray(i);
                    // Header estimate: "WAGES" is 5 characters, 5 × 8.25 = 41.25 truncates to 41,
                    // giving 350 + 410 = 760.
                    int fromheader = 350 + 10 * (int)((txt.Length) * 8.25f);

                    int newwidth = 0;
                    // The data estimate needs two data rows and uses the longer of rows 1 and 2:
                    // "12345.67" with an 8.25-point font gives 8 × 8.25 = 66, so 350 + 660 = 1010
                    // wins over 760. With fewer rows newwidth stays 0 and the header decides.
                    if (grid2.Rows >= 3)
                    {
                        string dex1 = grid2[1, i];
                        string dex2 = grid2[2, i];

                        if (dex2.Length > dex1.Length)
                            dex1 = dex2;

                        newwidth = 350 + 10 * (int)((dex1.Length) * grid2.Font.SizeInPoints);
                    }

                    grid2.set_ColWidth(i, fromheader > newwidth ? fromheader : newwidth);
                }


                grid2.ScrollBars = MSFlexGridLib.ScrollBarsSettings.flexScrollBoth;

                grid2.Enabled = true; grid2.Visible = true;
            }
            catch { throw; }
            finally { this.Cursor = Cursors.Default; }

        }

		/// <summary>
		/// Returns the element's name and a table of its field children keyed by element name, with
		/// each value being the field element itself.
		/// </summary>
		private NameAtts GetMyTextNodes(XmlNode x)
		{
			Hashtable ht = new Hashtable();
			string name = "";

			//Iterate through all of <contd.nps., added ,remrk,pretax> etc.
			foreach(XmlNode xa in x.ChildNodes)
			{
				// Children with no attribute collection, such as text nodes, cannot be fields.
				if(xa.Attributes == null) continue;
				XmlAttribute ra = xa.Attributes["IsRecord"];
				//Found the record indicator node.
				if(ra != null && ra.Value.Trim() == "1") 
				{
					name = xa.Name;
				}
				else
				{
					ra = xa.Attributes["Constant"];

					// Children marked Constant="True", and those with no Value attribute, are not
					// editable and are left out.
					if(ra != null && ra.Value.Trim() == "True") continue;

					ra = xa.Attributes["Value"];
					if(ra == null) continue;

					// Repeated names get a numeric suffix starting at 2: three NAME children are
					// keyed NAME, NAME2 and NAME3, while each element keeps its own name.
					string nn = xa.Name;
					string urnn = xa.Name;
					int i = 2;
					while(ht.Contains(urnn))
					{
						urnn = nn + i.ToString();
						i++;
					}

					ht.Add(urnn, xa);
				}
			}

			return new NameAtts(x.Name, ht);
		}

		private void tabs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			RefreshView();
		}

		private void tabs_Resize(object sender, System.EventArgs e)
		{
		}

		private void Editor_Resize(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Handles typing in a grid cell: the first printable key after a selection change replaces
		/// the cell text and later keys append, so typing 2 then 5 over "100" gives "25".
		/// </summary>
		private void grid2_KeyPressEvent(object sender, AxMSFlexGridLib.DMSFlexGridEvents_KeyPressEvent e)
		{
			Encoding ee = Encoding.ASCII;
			char[] cee = ee.GetChars(new byte[]{(byte) e.keyAscii});
			// With Control held the grid reports control codes, so 3, 24 and 22 are Ctrl+C, Ctrl+X
			// and Ctrl+V; any other Control chord is ignored.
			if(Control.ModifierKeys == Keys.Control)
			{
				if(e.keyAscii == 3) //Control + c
				{
					copyhan(null, null);
				}
				if(e.keyAscii == 24) //Control + x
				{
					cuthan(null, null);
				}
				if(e.keyAscii == 22) //Control + v
				{
					pastehan(null, null);
				}
				return;
			}
			
			if(Control.ModifierKeys == Keys.Control || Control.ModifierKeys == Keys.Alt) return;
			if(Char.IsControl(cee[0])) return;
			// midtype is cleared by grid2_SelChange, so moving to another cell starts a fresh
			// value.
			if(grid2.midtype)
			{
				grid2.Text += cee[0];
			}
			else
			{
				grid2.midtype = true;
				grid2.Text = cee[0] + "";
			}
            txtContents.Text = grid2.Text;
		}

		/// <summary>
		/// Mirrors the new cell into the edit box and clears midtype so the next key replaces the
		/// text.
		/// </summary>
		private void grid2_SelChange(object sender, System.EventArgs e)
		{
			txtContents.Text = grid2.Text;
			grid2.midtype = false;
			grid2.BorderStyle = MSFlexGridLib.BorderStyleSettings.flexBorderSingle;
			
			// A selection point is recorded only while a mouse button is down or Shift alone is
			// held, i.e. during drag or extend selection.
			if(MouseButtons == 0 && Control.ModifierKeys != Keys.Shift) return;
			grid2.selected.Add(new Point(grid2.Row, grid2.Col));
		}

		private void grid2_SizeChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The edit box is the write path for list-view edits: its text goes into the current cell
		/// and into the Value attribute of the element elegrid2 holds for that cell.
		/// </summary>
		private void txtContents_TextChanged(object sender, System.EventArgs e)
		{
            if (tabs.SelectedTab != tablist) return;
            if (grid2.Rows < 2) return;
            grid2.Text = txtContents.Text;

			XmlElement r = null; 
			// When the current cell is outside elegrid2, for example column 0, the index throws
			// and only the grid text has changed.
			try
			{
				r = elegrid2[grid2.Col - 1, grid2.Row -1];
			}
			catch
			{
				return;
			}
			r.SetAttribute("Value", txtContents.Text);
		}

		private void grid2_DblClick(object sender, System.EventArgs e)
		{
			string val = grid2.Text;
			DateTime x = DateTime.Now;
			try
			{
				x = DateTime.Parse(val);
                
			}catch(Exception){}
		}

        /// <summary>
        /// Prepares a cloned record as a blank one: resets DefineNames and DefineVals, blanks every
        /// non-constant Value, and adds tree nodes for nested records while clearing them the same
        /// way.
        /// </summary>
        private void ClearAtts(XmlNode xe, Hashtable ht, TXNode txn)
        {
            try
            {
                // DefineVals is expected alongside DefineNames; if it is absent the exception
                // lands in the catch below and an error is shown.
                if (xe.Attributes["DefineNames"] != null)
                {
                    xe.Attributes["DefineNames"].Value = "(Node Added in Editor)";
                    xe.Attributes["DefineVals"].Value = "";
                }

                foreach (XmlNode xoldDeComp in xe.ChildNodes)
                {
                    if (xoldDeComp.Attributes == null) continue;
                    // ht holds element names already handled during the whole recursion, so only
                    // the first nested record of each name gets a tree node and is cleared.
                    if (xoldDeComp.Attributes["IsRecord"] != null && xoldDeComp.Attributes["IsRecord"].Value.Trim() == "1")
                    {
                        if (ht[xoldDeComp.Name] != null) continue;
                        ht.Add(xoldDeComp.Name, true);

                        TXNode tx = new TXNode(xoldDeComp.Name, xoldDeComp);
                        txn.Nodes.Add(tx);

                        ClearAtts(xoldDeComp, ht, tx);
                    }
                    else
                    {
                        if (xoldDeComp.Attributes["Constant"] != null && xoldDeComp.Attributes["Constant"].Value.Trim() == "True")
                            continue;

                        if (xoldDeComp.Attributes["Value"] != null)
                            xoldDeComp.Attributes["Value"].Value = "";
                    }
                }

                // AddRow calls this before inserting the clone into the document, so this refresh
                // still shows the old rows; AddRow refreshes again afterwards.
                RefreshView();
            }
            catch (Exception e)
            {
                e.ToString();
                MessageBox.Show("Error while clearing attributes.", "Unexpected Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
        }

        /// <summary>
        /// Deletes the record that owns the current cell from the XML and removes its tree node
        /// from under the selected node; errors are swallowed silently.
        /// </summary>
        private void DelRow(object o, EventArgs ea)
        {
            try
            {
                if (grid2.Rows == 0 || tv.SelectedNode == null) return;
                // The cell's element is a field, so its parent is the record to remove.
                XmlNode xcurrent = elegrid2[grid2.Col - 1, grid2.Row - 1];
                xcurrent = xcurrent.ParentNode;
                XmlNode xparent = xcurrent.ParentNode;
                xparent.RemoveChild(xcurrent);

                TXNode tofind = null;
                TXNode proot = (TXNode)tv.SelectedNode;

                // The tree node is found by comparing the XmlNode it wraps with the removed
                // record.
                foreach (TXNode tt in proot.Nodes)
                {
                    if (tt.XNode == xcurrent)
                    {
                        tofind = tt;
                        break;
                    }
                }

                proot.Nodes.Remove(tofind);

                RefreshView();
                return;


            }
            catch (Exception e)
            {
                e.ToString();

            }
        }

        private void DelNode(object o, EventArgs ea)
        {
            try
            {
                if (tv.SelectedNode == null) return;
                XmlNode xx1 = ((TXNode)tv.SelectedNode).XNode;

                XmlNode xx2 = xx1.ParentNode;
                xx2.RemoveChild(xx1);

                TXNode t = (TXNode)tv.SelectedNode;
                t.Parent.Nodes.Remove(t);

                RefreshView();
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Inserts a blank copy of the record owning the current cell right after it, both in the
        /// XML and in the tree, then redraws; nothing happens when the grid has no data row.
        /// </summary>
        private void AddRow(object o, EventArgs ea)
        {
            XmlNode xn1 = null; XmlNode xn2 = null;
            XmlNode xn3 = null;

            if (grid2.Rows > 1)
            {
                XmlNode curtra = elegrid2[grid2.Col - 1, grid2.Row - 1];
                // Clone copies the whole record with its nested nodes; it is detached until
                // InsertAfter below puts it in the document.
                xn1 = curtra.ParentNode; xn2 = xn1.Clone();
                xn3 = xn1.ParentNode;
            }
            else return;
            
            TXNode tparent = (TXNode)tv.SelectedNode;
            TXNode tnew = new TXNode(xn2.Name, xn2);
            // Image 1 marks records added in the editor, unlike the image 2 used for loaded
            // records.
            tnew.ImageIndex = 1;

            Hashtable ht = new Hashtable();

            ClearAtts(xn2, ht, tnew);
            xn3.InsertAfter(xn2, xn1);

            int i = 0;
            // Searches from the end for the original's tree node so the new node goes right after
            // it; if none matches, i ends at -1 and the node is appended.
            for (i = tparent.Nodes.Count - 1; i >= 0; i--)
            {
                TXNode qq = (TXNode)tparent.Nodes[i];
                if (qq.XNode == xn1) break;
            }

            if (i < 0) tparent.Nodes.Add(tnew);
            else tparent.Nodes.Insert(i + 1, tnew);

            
            
            tparent.ExpandAll();

            RefreshView();
        }

        /// <summary>
        /// The next three methods reorder elegrid2 only; grid2Sort later copies the new order into
        /// the grid text.
        /// </summary>
        private void EleSwap(int r1, int c1, int r2, int c2)
        {
            XmlElement xe = elegrid2[c1, r1];
            elegrid2[c1, r1] = elegrid2[c2, r2];
            elegrid2[c2, r2] = xe;
        }

        private void EleSwapRow(int row1, int row2, int cols)
        {
            for (int i = 0; i < cols; i++)
            {
                EleSwap(row1, i, row2, i);
            }
        }

        /// <summary>
        /// Bubble-sorts the first rows rows of elegrid2 by the Value of column col, moving all cols
        /// columns of a row together so each row stays one record.
        /// </summary>
        private void EleSort(int col, int rows, int cols)
        {
            for (int j = 0; j < rows; j++) for (int k = 0; k < rows - 1; k++)
                {

                    XmlElement thisone = elegrid2[col, k];
                    XmlElement thatone = elegrid2[col, k + 1];

                    string uno = thisone.GetAttribute("Value");
                    string dos = thatone.GetAttribute("Value");

                    // CompareTo orders values as text, not numbers: "100", "20", "3" is already in
                    // order and stays so.
                    if (uno.CompareTo(dos) > 0)
                    {
                        EleSwapRow(k, k + 1, cols);
                    }
                }
        }

        /// <summary>
        /// Swaps the text of two grid cells only; the elements in elegrid2 are not moved.
        /// </summary>
        private void Swapgrid2Cells(int r1, int c1, int r2, int c2)
        {
            string s = grid2[r1, c1];
            grid2[r1, c1] = grid2[r2, c2];
            grid2[r2, c2] = s;
        }

        private void Swapgrid2Row(int row1, int row2)
        {
            for (int i = 1; i < grid2.Cols; i++)
            {
                Swapgrid2Cells(row1, i, row2, i);
            }
        }

        /// <summary>
        /// Rewrites every data cell from the Value attributes in elegrid2, so after EleSort the
        /// grid shows the sorted order; cells with no element keep their text.
        /// </summary>
        private void grid2Sort(int coltosort)
        {
            for (int i = 1; i < grid2.Cols; i++) for (int j = 1; j < grid2.Rows; j++)
                {
                    if (elegrid2[i - 1, j - 1] == null) continue;
                    string val = elegrid2[i - 1, j - 1].GetAttribute("Value");
                    grid2[j, i] = val;
                }
        }

        /// <summary>
        /// Returns the first direct child of xn whose element name equals attname, or null when
        /// none does.
        /// </summary>
        XmlNode GetFakeAttribNode(XmlNode xn, string attname)
        {
            foreach (XmlNode xnn in xn.ChildNodes)
            {
                if (xnn.Name == attname) return xnn;
            }

            return null;
        }

        /// <summary>
        /// Like GetFakeAttribNode but returns the child's Value attribute text; a matching child
        /// without Value throws.
        /// </summary>
        string GetFakeAttrib(XmlNode xn, string attname)
        {
            foreach (XmlNode xnn in xn.ChildNodes)
            {
                if (xnn.Name == attname) return xnn.Attributes["Value"].Value;
            }

            return null;
        }

        /// <summary>
        /// Rebuilds the child tree nodes of the selected node in elegrid2's row order, taking each
        /// record as the parent of the element in elegrid2 column 1. Only the tree changes order;
        /// the XML children keep theirs, and SaveIt walks the XML.
        /// </summary>
        private void TreeSort(string attname)
        {

            TXNode tparent = (TXNode)tv.SelectedNode;
            if (tparent.Nodes.Count == 0)
            {
                return;
            }

            tparent.Nodes.Clear();

            // elegrid2 has one more row slot than there are records, and that trailing empty slot
            // is skipped by the null check.
            for (int i = 0; i < grid2.Rows; i++)
            {
                if (elegrid2[1, i] == null) continue;
                XmlNode xsc = elegrid2[1, i];
                XmlNode xparent = xsc.ParentNode; 
                
                XmlNode intnames = xparent.Attributes.GetNamedItem("DefineVals");
                string ndname = intnames != null ? xparent.Name + " - " + intnames.Value.Split('~')[0] : xparent.Name;
                TXNode txn = new TXNode(ndname, xparent);
                txn.ImageIndex = 2;
                tparent.Nodes.Add(txn);
            }

            tparent.ExpandAll();

        }

        /// <summary>
        /// Sorts the list by the current column. EleSort must run first because grid2Sort and
        /// TreeSort both read the reordered elegrid2.
        /// </summary>
        private void SortCol(object o, EventArgs ea)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.grid2.Visible = false;
                grid2.Turn(false);
                Application.DoEvents();

                DateTime dt1 = DateTime.Now;

                // Arguments are in elegrid2 terms: the grid column minus 1, and row and column
                // counts without the header row and name column.
                EleSort(grid2.Col - 1, grid2.Rows - 1, grid2.Cols - 1);
                DateTime dt2 = DateTime.Now;

                grid2Sort(grid2.Col);
                DateTime dt3 = DateTime.Now;

                TreeSort(grid2.GetColHeader(grid2.Col));
                DateTime dt4 = DateTime.Now;

                TimeSpan ts1 = dt2 - dt1;
                TimeSpan ts2 = dt3 - dt2;
                TimeSpan ts3 = dt4 - dt3;

                Application.DoEvents();
                grid2.Turn(true);
                this.grid2.Visible = true;
            }
            catch { throw; }
            finally { this.Cursor = Cursors.Default; }
        }

        private void grid2_MouseUpEvent(object sender, AxMSFlexGridLib.DMSFlexGridEvents_MouseUpEvent e)
        {
            // The grid control reports the right mouse button as 2; any other button shows no
            // menu.
            if (e.button != 2) return;

            ContextMenu cm = new ContextMenu();
            cm.MenuItems.Add(new MenuItem("Cut", new EventHandler(this.cuthan)));
            cm.MenuItems.Add(new MenuItem("Copy", new EventHandler(this.copyhan)));
            cm.MenuItems.Add(new MenuItem("Paste", new EventHandler(this.pastehan)));
            cm.MenuItems.Add(new MenuItem("-"));
            cm.MenuItems.Add(new MenuItem("Sort", new EventHandler(this.SortCol)));
            cm.MenuItems.Add(new MenuItem("Add Row", new EventHandler(this.AddRow)));
            cm.MenuItems.Add(new MenuItem("Del Row", new EventHandler(this.DelRow)));
            cm.Show((Control)this.tabs, tabs.PointToClient(Cursor.Position));


        }
		private void grid2_ClickEvent(object sender, System.EventArgs e)
		{
		
		}

		private void tabs_SizeChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Writes the data cells of grid2 as tab-separated lines to a file with an .xls name,
		/// leaving out the header row and name column, then tries to open it with excel.exe.
		/// </summary>
		private void menuExport_Click(object sender, System.EventArgs e)
		{

            StreamWriter sw = null;
            SaveFileDialog sfd = null;

            try
            {
                sfd = new SaveFileDialog();
                sfd.Filter = "Excel File (*.xls)|*.xls";
                sfd.Title = "Pick a name for the excel file...";
                if (sfd.ShowDialog() != DialogResult.OK) return;
                sw = new StreamWriter(sfd.FileName);
            }
            catch (Exception ee)
            {
                ee.ToString();

                // When the file cannot be opened for writing, running processes are scanned for a
                // window title containing the file name so the message can name the program
                // holding it.
                Process[] ps = Process.GetProcesses();
                foreach (Process p in ps)                 {
                    string sasp = p.ToString();
                    string xleh = p.MainWindowTitle;
                    if (xleh.IndexOf(Path.GetFileName(sfd.FileName)) != -1)
                    {
                        MessageBox.Show("Unable to export to that file, \"" + xleh + "\" has the file open and locked.", "Error During Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // SaveFileDialog may leave the process's current directory at the chosen
                        // folder; it is reset to the program's folder, where Encrypt64 writes its
                        // temporary file.
                        Directory.SetCurrentDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
                        return;
                    }
                }
                MessageBox.Show("Unable to export to that file.", "Error During Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Directory.SetCurrentDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

                return;
            }



            //Construct the thing by hand.
            string row = "";
            // Rows and columns start at 1, skipping the header row and the record-name column.
            for (int i = 1; i < grid2.Rows; i++)
            {
                for (int j = 1; j < grid2.Cols; j++)
                {
                    row += grid2[i, j];
                    if (j < grid2.Cols - 1)
                        row += "\t";
                }

                sw.WriteLine(row);
                row = "";
            }



            sw.Close();

            try
            {
                Process.Start("excel.exe", "\"" + sfd.FileName + "\"");
            }
            catch (Exception)
            {
                MessageBox.Show("The data has been exported to the selected file, but Excel could not be launched.  Ensure that excel is properly installed on your system.  You may also open the file manually.", "Error Launching Excel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Directory.SetCurrentDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
		}

		private void grid2_Enter(object sender, System.EventArgs e)
		{
		}

        /// <summary>
        /// Saves the current document to a chosen file; xfile is unchanged, so closing later still
        /// saves to the original path.
        /// </summary>
        private void menuItem2_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter =  "Merged File (*.mgd)|*.mgd";
            if (sfd.ShowDialog() != DialogResult.OK) return;
            SaveIt(sfd.FileName);
        }

        /// <summary>
        /// Update the saved file based on what is currently in the treeview.
        /// </summary>
        /// <param name="filename"></param>
        void SaveIt(string filename)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Builds a new document rather than saving the loaded one: the root is named by
                // the root tree node's label, which LoadDelPlain set to the document element's
                // name.
                XmlDocument xnew = new XmlDocument();
			

                TXNode txn = (TXNode)tv.Nodes[0];
                XmlNode tv0 = txn.XNode;

                XmlElement xr = xnew.CreateElement(txn.Text);
			
                foreach(XmlAttribute xa in tv0.Attributes) 
                {
                    xr.SetAttribute(xa.Name, xa.Value);
                }

                // Every direct child of the root must be an element, since the foreach casts each
                // one to XmlElement.
                foreach(XmlElement xoldRecord in tv0.ChildNodes)
                {
                    SaveNode(xnew, xr, xoldRecord);
                }

                xnew.AppendChild(xr);

                try
                {
                    xnew.Save(filename);
                }
                catch(Exception e)
                {
                    e.ToString();
                    MessageBox.Show("Error while saving new file.");
                    return;
                }


                // The count comment goes after the XML on a new line, where LoadDelPlain reads it
                // back from the last 15 bytes.
                FileStream fs = new FileStream(filename, FileMode.Append);
                byte[] b = System.Text.Encoding.ASCII.GetBytes("\n" + numemps);
                fs.Write(b, 0, b.Length);
                fs.Close();


                // Re-encrypts with the fixed literal key that LoadXMLFile falls back to, not with
                // regkey, and overwrites the saved plain file with the result.
                if(Encrypted == true)
                {
                    b = Encrypt64(filename, "KEY_PLACEHOLDER1");

                    FileStream fs2 = new FileStream(filename, FileMode.Create);
                    fs2.Write(b, 0, b.Length);
                    fs2.Close();
                }
			

            }
            catch { throw; }
            finally { this.Cursor = Cursors.Default; }

		}

        /// <summary>
        /// Writes the plain form of fname to targ. Files over 30,000,000 bytes, or those handled
        /// with the second literal key, are copied as they are, matching Encrypt64, which leaves
        /// such files unencrypted.
        /// </summary>
        private void Decrypt64(string fname, string skey, string targ)
        {

            

            FileInfo fi = new FileInfo(fname);

            if (fi.Length > 30000000 || skey == "KEY_PLACEHOLDER2") //30 megs is slimey.
            {
                //Dont decrypt it / copy is good enough.
                if (File.Exists(targ))
                {
                    try
                    {
                        File.Delete(targ);
                    }
                    catch { }
                }
                File.Copy(fname, targ, true);

            }
            else
            {
                using (FileStream fs = new FileStream(fname, FileMode.Open, FileAccess.Read))
                {
                    // The key string must be at least 16 characters: the first 8 are the DES key
                    // and the next 8 the IV; a shorter string throws, which LoadXMLFile catches to
                    // retry.
                    byte[] key = System.Text.Encoding.ASCII.GetBytes(skey.Substring(0, 8));
                    byte[] iv = System.Text.Encoding.ASCII.GetBytes(skey.Substring(8, 8));
                    DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                    ICryptoTransform dtrans = des.CreateDecryptor(key, iv);

                    using (CryptoStream cs = new CryptoStream(fs, dtrans, CryptoStreamMode.Read))
                    {
                        // Decrypted text has no more characters than the file has bytes, since
                        // padding only adds bytes, so a buffer the size of the ciphertext holds it
                        // all.
                        char[] bytesout = new char[fs.Length];
                        using (StreamReader sr = new StreamReader(cs))
                        {
                            int count = 0, n;
                            while (count < bytesout.Length && (n = sr.Read(bytesout, count, bytesout.Length - count)) > 0) count += n;
                            cs.Close();
                            des.Clear();

                            using (FileStream outp = new FileStream(targ, FileMode.Create))
                            {
                                // Only the count characters actually read are written, encoded as
                                // UTF-8.
                                byte[] bout = System.Text.Encoding.UTF8.GetBytes(bytesout, 0, count);
                                outp.Write(bout, 0, bout.Length);
                                outp.Close();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the encrypted bytes of fname without changing the file; SaveIt writes them back.
        /// </summary>
        private byte[] Encrypt64(string fname, string skey)
        {
            byte[] b = null;

            FileStream fss = new FileStream(fname, FileMode.Open);
            b = new byte[(int)fss.Length];
            
            fss.Read(b, 0, (int) fss.Length);
            fss.Close();

            // Same size and key rule as Decrypt64: such files are returned unchanged, so they load
            // back as plain XML.
            if ((int)b.Length > 30000000 || skey == "KEY_PLACEHOLDER2")
            {
                return b;
            }

            byte[] key = System.Text.Encoding.ASCII.GetBytes(skey.Substring(0, 8));
            byte[] iv = System.Text.Encoding.ASCII.GetBytes(skey.Substring(8, 8));
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            // The ciphertext goes through encrypt.dat in the current directory; with the default
            // CBC mode and PKCS7 padding, 1000 plaintext bytes become 1008.
            fss = new FileStream("encrypt.dat", FileMode.Create, FileAccess.Write);
            ICryptoTransform trans = des.CreateEncryptor(key, iv);
            CryptoStream cs = new CryptoStream(fss, trans, CryptoStreamMode.Write);

            cs.Write(b, 0, b.Length);
            cs.Close();
            fss.Close();
            des.Clear();

            fss = new FileStream("encrypt.dat", FileMode.Open);
            b = new byte[(int) fss.Length];
            fss.Read(b, 0, b.Length);
            fss.Close();


            try
            {
                File.Delete("encrypt.dat");
            }
            catch (Exception) { }

            return b;
		}

		//Save nodes into the xml doc to "return" them.
		private void SaveNode(XmlDocument xd, XmlElement tobeParent, XmlElement oldNode)
		{
			// Copies oldNode's attributes and element children, recursively, into a new element in
			// xd under tobeParent. Text, CDATA and comment children are not copied.
			XmlElement tbe = (XmlElement) xd.CreateElement(oldNode.Name);

			try
			{
				foreach(XmlAttribute xn in oldNode.Attributes) tbe.SetAttribute(xn.Name, xn.Value);
				tobeParent.AppendChild(tbe);
				// Field values live in attributes, so skipping non-element children keeps every
				// value.
				foreach(object ovv in oldNode.ChildNodes)
				{
					XmlElement p = ovv as XmlElement;
					//it's a cdata node (with the xml document in it)
					if(p == null) 
					{
						oldNode.ToString();
						continue;
					}
			
					try
					{
						SaveNode(xd, tbe, p);
					}
					catch(Exception e)
					{
						e.ToString();
						throw;
					}
				}
			}
			catch(Exception e)
			{
				e.ToString();
				throw;
			}
        }

        

		/// <summary>
		/// Retotal saves the edits to xfile, runs td on that file, then reloads it.
		/// </summary>
		private void menuItem5_Click(object sender, System.EventArgs e)
		{
            try
            {
                //Retotal
                this.Cursor = Cursors.WaitCursor;
                SaveIt(this.xfile);
                td.Invoke(xfile, compname, regkey);

                // The reload calls LoadDelPlain directly, so xfile is parsed as XML without the
                // decryption step in LoadXMLFile.
                LoadDelPlain(this.xfile);
            }
            catch { throw; }
            finally { this.Cursor = Cursors.Default; }
		}

		/// <summary>
		/// Closing runs Editor_Closing, which saves to xfile.
		/// </summary>
		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			//DONE
			this.Close();
		}

		private void Editor_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//Need to guarantee that the XML tree represents what's in the grid, not what's in the treeview!
            if (discard || tv.Nodes.Count == 0) return;
			SaveIt(xfile);
		}

		/// <summary>
		/// Right-click first selects the node under the cursor so Del Node acts on that node; the
		/// selection also redraws the view.
		/// </summary>
		private void tv_MouseUp(object sender, MouseEventArgs e)
		{
			if(e.Button != MouseButtons.Right) return;
			tv.SelectedNode = tv.GetNodeAt(tv.PointToClient(Cursor.Position));
			
			ContextMenu cm = new ContextMenu();
			cm.MenuItems.Add(new MenuItem("Del Node", new EventHandler(this.DelNode)));
			
			cm.Show(tv, tv.PointToClient( Cursor.Position ) );
		}

		/// <summary>
		/// Cut and copy put the current cell's text on the clipboard, and cut then blanks the cell.
		/// </summary>
		public void cuthan(object o, EventArgs ea){Clipboard.SetDataObject(grid2.Text); grid2.Text = "";}
        public void copyhan(object o, EventArgs ea) { Clipboard.SetDataObject(grid2.Text); } 
		/// <summary>
		/// Paste also sets the edit box, which writes the value into the bound element when the
		/// list tab is showing.
		/// </summary>
		public void pastehan(object o, EventArgs ea) 
        {
            IDataObject iData = Clipboard.GetDataObject();
            if (iData.GetDataPresent(DataFormats.Text))
            {
                grid2.Text = (string) iData.GetData(DataFormats.Text);
                txtContents.Text = grid2.Text;
            } 
        }

		private void grid2_Scroll(object sender, System.EventArgs e)
		{
		}

        /// <summary>
        /// Setting discard before Close makes Editor_Closing skip SaveIt, so the file keeps its
        /// state from the last save.
        /// </summary>
        private void menuItem6_Click(object sender, EventArgs e)
        {
            discard = true;
            Close();
        }
    }
}
