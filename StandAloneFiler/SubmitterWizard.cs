/*
 * A form that hosts the wizard control for one filing. The constructor builds a
 * SubmitterWizardFactory from the filing and registration info and hands it to the control. It
 * then lays the global theme's thumbnail and background image over the designer defaults and
 * points help at a folder next to the executable. When the wizard quits, the filing info is
 * binary-serialized to fi.dat in its output directory if it has an EFileID, and the form then
 * closes. Load titles the window with the filing's tax type.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Syvetix.WizardControl;

using Syvetix.GSUtils;
using Syvetix.Registration;

namespace Syvetix.StandAloneFiler
{
	public class SubmitterWizard : System.Windows.Forms.Form
    {
        #region Member Variables

        Syvetix.WizardControl.WizardControl wc;
		SubmitterWizardFactory swf = null;
        public static Syvetix.GSUtils.GeneralProperties.ThemeInfo ti;
        FilingInfo filingInfo = null;
        private System.ComponentModel.Container components = null;
        #endregion
        

		#region Form Setup

		public SubmitterWizard(FilingInfo fi, RegistrationInfo ri)
		{
            InitializeComponent();

            // Set up the WizardControl
			swf = new SubmitterWizardFactory(fi, ri);
			wc.Init( (Syvetix.WizardControl.WizardFactories.IWizardFactory) swf);

			wc.LookLikeLongHornAbout();

            // This changes the process-wide current directory, so relative theme image paths
            // passed to Image.FromFile resolve against the core path.
            System.IO.Directory.SetCurrentDirectory(GeneralProperties.GSCCorePath);
            // A null ThumbnailLocation keeps the designer thumbnail, an empty one removes it, and
            // any other value is loaded from file; a failed load is logged and the default stays.
            if (GeneralProperties.GlobalThemeInfo.ThumbnailLocation != null)
            {
                if (GeneralProperties.GlobalThemeInfo.ThumbnailLocation == "")
                {
                    wc.DefaultThumbnail = null;
                }
                else
                {
                    try
                    {
                        using (Image img = Image.FromFile(GeneralProperties.GlobalThemeInfo.ThumbnailLocation))
                        {
                            wc.DefaultThumbnail = new Bitmap(img);
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.WriteToLog(e, "Error while setting the submittce wizard's thumbnail.");
                    }
                }
            }

			// Only a non-empty background path replaces the top image and the split colors; if the
			// file load throws, none of them change.
			if (GeneralProperties.GlobalThemeInfo.BackgroundImage != null)
			{
				if (GeneralProperties.GlobalThemeInfo.BackgroundImage != "")
				{
					try
					{
						using (Image img = Image.FromFile(GeneralProperties.GlobalThemeInfo.BackgroundImage))
						{
							wc.DefaultTopImage = new Bitmap(img);
						}
   						wc.DefaultSplitTopColor = System.Drawing.Color.White; 
						wc.DefaultSplitBottomColor = System.Drawing.Color.Black;
						wc.DefaultSplitFadeColor = System.Drawing.Color.Empty;
					}
					catch (Exception e)
					{
						Logger.WriteToLog(e, "Error while setting the submitter wizard's background image.");
					}
				}
			}

			// For example, an executable in C:\App gives the help path C:\App\Help Files.
			wc.HelpPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\Help Files";
            filingInfo = fi;
		}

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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SubmitterWizard));
			this.wc = new Syvetix.WizardControl.WizardControl();
			this.SuspendLayout();
			// 
			// wc
			// 
			this.wc.DefaultButtonBackColor = System.Drawing.SystemColors.Control;
			this.wc.DefaultButtonTextColor = System.Drawing.Color.Black;
			this.wc.DefaultContentColor = System.Drawing.Color.White;
			this.wc.DefaultDescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.wc.DefaultDescriptionFontColor = System.Drawing.Color.Black;
			this.wc.DefaultDisplayButtons = new Syvetix.WizardControl.WizardButton[] {
																							 Syvetix.WizardControl.WizardButton.Back,
																							 Syvetix.WizardControl.WizardButton.Next,
																							 Syvetix.WizardControl.WizardButton.Cancel};
			this.wc.DefaultHeadingColor = System.Drawing.Color.White;
			this.wc.DefaultNavigationColor = System.Drawing.Color.White;
			this.wc.DefaultPageLayout = Syvetix.WizardControl.WizardPageLayout.WithThumbnail;
			this.wc.DefaultPercentSplit = 0.77;
			this.wc.DefaultSecondaryColor = System.Drawing.Color.Empty;
			this.wc.DefaultSecondaryImage = null;
			this.wc.DefaultSplitBottomColor = System.Drawing.Color.FromArgb(125, 165, 224);
			this.wc.DefaultSplitFadeColor = System.Drawing.Color.FromArgb(213, 156, 101);
			this.wc.DefaultSplitTopColor = System.Drawing.Color.FromArgb(125, 165, 224);
			this.wc.DefaultThumbnail = ((System.Drawing.Bitmap)(resources.GetObject("wc.DefaultThumbnail")));
			this.wc.DefaultThumbnailOrientation = Syvetix.WizardControl.Orientation.NorthEast;
			this.wc.DefaultTitleFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.wc.DefaultTitleFontColor = System.Drawing.Color.White;
			this.wc.DefaultTitleImage = null;
			this.wc.DefaultTopImage = ((System.Drawing.Image)(resources.GetObject("wc.DefaultTopImage")));
			this.wc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wc.HelpAvailable = true;
			this.wc.HelpPath = null;
			this.wc.IndentSections = true;
			this.wc.Location = new System.Drawing.Point(0, 0);
			this.wc.Name = "wc";
			this.wc.Size = new System.Drawing.Size(492, 348);
			this.wc.TabIndex = 0;
			this.wc.TopBarVisible = true;
			this.wc.UseOldHelp = false;
			this.wc.WizDescription = "label1";
			this.wc.WizTitle = "label1";
			this.wc.OnWizardQuit += new Syvetix.WizardControl.WizardFinishDelegate(this.wc_OnWizardQuit);
			// 
			// SubmitterWizard
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(492, 348);
			this.Controls.Add(this.wc);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "SubmitterWizard";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Submitter Wizard";
			this.Load += new System.EventHandler(this.SubmitterWizard_Load);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

        #region WizardControl Events
        private void wc_OnWizardQuit(object sender, Syvetix.WizardControl.WizardButton lastbutton)
        {
            // Only filings with a non-blank EFileID are saved; FileMode.Create overwrites an
            // earlier fi.dat, and a non-serializable FilingInfo makes Serialize throw, which is
            // logged.
            if (filingInfo.EFileID != null && filingInfo.EFileID.Trim().Length != 0)
            {
                try
                {
                    // Get the serialized contact info
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // The name is appended with no separator, so OutputDirectory must already end
                    // with one.
                    using (System.IO.FileStream fs = new System.IO.FileStream(filingInfo.OutputDirectory + "fi.dat", System.IO.FileMode.Create))
                    {
                        bf.Serialize(fs, filingInfo);
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteToLog("Unable to save history information for: " + filingInfo.OutputDirectory + ".", ex);
                }
            }
            // The form closes whether or not the save succeeded.
            this.Close();
        }
        #endregion

		#region Form Actions

		private void SubmitterWizard_Load(object sender, EventArgs e)
		{
			// filingInfo is assigned at the end of the constructor, before Load can fire.
			if(filingInfo != null)
			{
				this.Text = filingInfo.FullTaxType + " - " + "Submission Wizard";
			}
			
		}
		#endregion
	}
} 
