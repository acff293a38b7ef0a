/*
 * Drives the wizard for filing on diskette, CD or tape. IsSupported accepts those formats, and
 * GetNext returns the page that follows each page ID, ending at DiskDone. Its state object holds
 * the chosen media and a TransmittalScreen that a background thread may build ahead of time, so
 * the transmittal forms are ready when needed.
 */
namespace Syvetix.Diskette
{
	using System;
	using System.Threading;
	using System.Resources;
	using System.Windows.Forms;

	using Syvetix.StandAloneFiler;

	[Serializable]
	public class DisketteSubmitter : ISubmitter
	{
	    #region Class Data Members    
	    private DisktetteSubmitterWizState ws;
	    /// <summary>
	    /// Guards the background lookup: GetNext starts GetTFIThread only while this is false, and
	    /// sets it before starting the thread.
	    /// </summary>
	    private bool spunthread = false;
	    #endregion Class Data Members
	    #region Constructor
	    public DisketteSubmitter()
	    {
	        ws = new Syvetix.Diskette.DisktetteSubmitterWizState();
	    }
	    #endregion Constructor
	    #region Methods
	    /// <summary>
	    /// Called in its own thread, creates the transmittal screen and stores it in the ws object.
	    /// </summary>
	    private void GetTFIThread()
	    {
	        try
	        {
	            // Returns at once when a screen already exists; any failure is swallowed and
	            // leaves ws.ts null.
	            if(this.ws.ts != null)
	                return;
	            Syvetix.StandAloneFiler.com.syvetix.www2.GSService service = new Syvetix.StandAloneFiler.com.syvetix.www2.GSService();
				
	            //We need to instantiate a control to get the info on which forms are available.  We will keep this
	            //control around for the future if the user decides to view some forms.
	            this.ws.ts = new Syvetix.Diskette.TransmittalScreen(this.ws.FilingInfo.SelectedEFileOption.SpecID, this.ws.FilingInfo.InputXML);
	            return;
	        }
	        catch(Exception)
	        {
	        }
	    }
	    #endregion Methods
	    #region Implements ISubmitter
	    public WizardControl.WizardState GetState()
	    {
	        return ws;
	    }
		
	    /// <summary>
	    /// This method determines if the submitter supports the efo format passed in.  Because of code consolidation, 
	    /// the submitter is given the option of supporting whatever format it supports, thus avoiding duplicate code.
	    /// </summary>
	    /// <param name="efo">the fileing instructions to check</param>
	    /// <returns>if the submitter supports the efo passed in.</returns>
	    public bool IsSupported(StandAloneFiler.EFileOption efo)
	    {
	        if(efo == null || efo.Format == null)
	            return false;
	        // Matching ignores case and surrounding spaces, so ' cd ' or 'Tape' are accepted; a
	        // null option or format is rejected.
	        switch(efo.Format.ToUpper().Trim())
	        {
	            case("DISKETTE"):
	            case("CD"):
	            case("MULTIPLE DISKETTES"):
	            case("TAPE"):
	                return true;
	        }
	        return false;
	    }
	

	    public WizardControl.WizardPage GetNext(string id)
	    {
	        if(id == "ViewFilingInfo")
	        {
	            //click finish!  Before we actually show finish we are going
	            //to go get information so it can be displayed.
	            try
	            {
	                if(!this.spunthread) //don't spin up a thread if one already exists, it may no have returned from the webservice
	                {
	                    this.spunthread = true;
	                    Thread Getter = new Thread(new ThreadStart(GetTFIThread));
	                    Getter.Start();
	                }
	            }
	            catch
	            {}
			
	            // With more than one option, the user picks the media on ChooseMedia; otherwise
	            // the media comes from the selected option.
	            if(ws.FilingInfo.EFileOptions != null && ws.FilingInfo.EFileOptions.Length > 1)
	                return new ChooseMedia();
	            else
	            {
	                // These checks ignore case and surrounding spaces. Example: 'Multiple Diskettes' contains
	                // 'Diskette', so mediatype becomes 'Multiple Diskettes' and mediatext
	                // 'Diskette'. 'Tape' also gets mediatext 'Diskette', and a format such as
	                // 'DISKETTE' is matched like 'Diskette'.
	                string fmt = ws.FilingInfo.SelectedEFileOption.Format.ToUpper().Trim();
	                if(fmt.IndexOf("DISKETTE")!=-1 || fmt.IndexOf("TAPE")!=-1)
	                {
	                    ws.mediatype = (fmt == "DISKETTE") ? "Diskette" : (fmt == "TAPE") ? "Tape" : ws.FilingInfo.SelectedEFileOption.Format;
	                    ws.mediatext = "Diskette";
	                }
	                else if(fmt == "CD")
	                {
	                    ws.mediatype = "CD";
	                    ws.mediatext = "Recordable CD";
	                }
	                return new SaveMedia();
	            }
	        }
	        else if(id == "ChooseMedia")
	            return new SaveMedia();
	        else if(id == "SaveMedia")
	            return new LabelPage();
	        else if(id == "LabelPage")
	        {
	            // The transmittal form page appears only when the filing has at least one
	            // transmittal form.
	            if(ws.FilingInfo.TransmittalFormInfos != null && ws.FilingInfo.TransmittalFormInfos.Count > 0)
	                return new TransForm();
	            else
	                return new DiskDone();
	        }
	        else if(id == "TransForm")
	            return new DiskDone();
	        else return null;
	    }
	    #endregion Implements ISubmitter
	}//end of class DisketteSubmitter

	/// <summary>
	/// State for the media pages: mediatype and mediatext hold the chosen media and its display
	/// word, and ts caches the transmittal screen so GetTFIThread builds it at most once.
	/// </summary>
	public class DisktetteSubmitterWizState : SubmitterWizardState
	{
	    public string mediatype = null;
	    public string mediatext = null;
	    public TransmittalScreen ts = null;
	}
}//end of namespace
