/*
 * Shows one transmittal form: its name, its description, links to the official forms, and a link
 * to a partially completed copy when one exists. The TransmittalScreen behind that copy can be
 * passed in so several controls share one; otherwise it is built here from the spec ID and input
 * XML.
 */
namespace Syvetix.Diskette
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Syvetix.StandAloneFiler;

	public class TransControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label labName;
		private System.Windows.Forms.LinkLabel linkSite;
		private System.Windows.Forms.Label labDesc;
		private System.Windows.Forms.LinkLabel linkGreen;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#region Class Data Members
		/// <summary>
		/// Screen opened by the partially completed form link. It is either supplied by the caller
		/// or created in the constructor, so it is set once construction finishes.
		/// </summary>
		private TransmittalScreen ts;
		#endregion Class Data Members
		
		public TransControl(TransmittalFormInfo tfi, TransmittalScreen newts, int SpecID, string InputXML)
		{
		    // Required for Windows Form Designer support
		    InitializeComponent();

		    //setup controls with the data
		    this.ts = newts;
		    labName.Text = tfi.Name;
		    labDesc.Text = tfi.Description;

		    //if there is a link, use it 
		    if(tfi.Link != null && tfi.Link.Trim() != String.Empty)
		    {
		        // Link and LinkName are parallel '~'-separated lists. Blank links are skipped, a
		        // blank name becomes 'Official Form', and each name goes on its own line as a link
		        // starting where the text previously ended. Example: Link 'a~b' with LinkName
		        // 'Form A~' gives 'Form A' and 'Official Form' on two lines, linked at offsets 0
		        // (length 6) and 8 (length 13).
		        string[] alinks = tfi.Link.Split('~');
		        string[] aNames = tfi.LinkName.Split('~');
		        linkSite.Text = String.Empty;
		        linkSite.Links.Clear();
		        for (int i = 0; i < alinks.Length; i++)
		        {
		            if (alinks[i] != null && alinks[i].Trim() != String.Empty)
		            {
		                int Idx = linkSite.Text.Length;
		                string name = (i < aNames.Length) ? aNames[i] : null;
		                if (name == null || name.Trim() == String.Empty)
		                    name = "Official Form";
		                linkSite.Text += name + "\r\n";
		                linkSite.Links.Add(Idx, name.Length, alinks[i]);
		            }
		        }
		        linkSite.Visible = true;
		    }
		    else
		        linkSite.Visible = false;

		    //if there is no control passed in create one
		    if(this.ts == null)
		        this.ts = new TransmittalScreen(SpecID, InputXML);
			
		    if(this.ts.HaveForm)
		    {
		        linkGreen.Visible = true;
		        linkGreen.Text = "Partially Completed Form";
		        linkGreen.LinkArea = new LinkArea(0, linkGreen.Text.Length);
		    }
		    else
		        linkGreen.Visible = false;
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
		    this.labName = new System.Windows.Forms.Label();
		    this.linkSite = new System.Windows.Forms.LinkLabel();
		    this.labDesc = new System.Windows.Forms.Label();
		    this.linkGreen = new System.Windows.Forms.LinkLabel();
		    this.SuspendLayout();
		    // 
		    // labName
		    // 
		    this.labName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		    this.labName.Location = new System.Drawing.Point(8, 0);
		    this.labName.Name = "labName";
		    this.labName.Size = new System.Drawing.Size(456, 40);
		    this.labName.TabIndex = 0;
		    this.labName.Text = "labName";
		    // 
		    // linkSite
		    // 
		    this.linkSite.Location = new System.Drawing.Point(8, 80);
		    this.linkSite.Name = "linkSite";
		    this.linkSite.Size = new System.Drawing.Size(456, 40);
		    this.linkSite.TabIndex = 1;
		    this.linkSite.TabStop = true;
		    this.linkSite.Text = "linkSite";
		    this.linkSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSite_LinkClicked);
		    // 
		    // labDesc
		    // 
		    this.labDesc.Location = new System.Drawing.Point(8, 40);
		    this.labDesc.Name = "labDesc";
		    this.labDesc.Size = new System.Drawing.Size(456, 40);
		    this.labDesc.TabIndex = 2;
		    this.labDesc.Text = "labDesc";
		    // 
		    // linkGreen
		    // 
		    this.linkGreen.LinkArea = new System.Windows.Forms.LinkArea(42, 45);
		    this.linkGreen.Location = new System.Drawing.Point(8, 120);
		    this.linkGreen.Name = "linkGreen";
		    this.linkGreen.Size = new System.Drawing.Size(240, 23);
		    this.linkGreen.TabIndex = 4;
		    this.linkGreen.TabStop = true;
		    this.linkGreen.Text = "To use an online verson of the form click here.";
		    this.linkGreen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGreen_LinkClicked);
		    // 
		    // TransControl
		    // 
		    this.Controls.Add(this.linkGreen);
		    this.Controls.Add(this.labDesc);
		    this.Controls.Add(this.linkSite);
		    this.Controls.Add(this.labName);
		    this.Name = "TransControl";
		    this.Size = new System.Drawing.Size(472, 144);
		    this.ResumeLayout(false);

		}
		#endregion Component Designer generated code

		#region Event Handlers
		private void linkSite_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
		    try
		    {
		        // Opens the clicked link's URL, kept as LinkData, in a browser process; a launch
		        // failure is ignored.
		        System.Diagnostics.Process.Start("iexplore",e.Link.LinkData.ToString());
		    }
		    catch(Exception)
		    {}
		}
	
		private void linkGreen_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
		    // Opens the shared screen as a modal dialog; this link is visible only when the screen
		    // reports HaveForm.
		    ts.ShowDialog();
		}
		#endregion Event Handlers
	}
}
