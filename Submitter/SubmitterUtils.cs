/*
 * Helpers for the e-file submission step. FillEInfo builds an EFileInfo request from filing and
 * registration data. CheckRepeatAndPastDue sends that request to the web service to get the last
 * submission date. It then asks the user to confirm a repeat or late filing. It returns false as
 * soon as the user answers No to any prompt, and true otherwise.
 */
using System;
using System.Windows.Forms;
using Syvetix.GSUtils;
using Syvetix.StandAloneFiler;
using Syvetix.Registration;
using Syvetix.StandAloneFiler.com.syvetix.www2;

namespace Syvetix.Submitter
{
    public class SubmitterUtils
    {
        public static EFileInfo FillEInfo(FilingInfo fi, RegistrationInfo ri) 
        {
            EFileInfo einfo = new EFileInfo();
            einfo.CompanyID = ri.ParentCompanyID;
            // The registration's own company name is used only when TheirCompanyName is null; an
            // empty TheirCompanyName is still used.
            einfo.CompanyName = ri.TheirCompanyName != null ? ri.TheirCompanyName : ri.CompanyName;
            einfo.ContactName = fi.ContactInfo.Name;
            einfo.ContactEmail = fi.ContactInfo.Email;
            // Phone and extension are joined with an "x". For example, Phone "123" with PhoneExt "
            // 45 " gives "123x45". A blank or whitespace-only extension adds nothing.
            einfo.ContactPhone = string.Format("{0}{1}", fi.ContactInfo.Phone, string.IsNullOrWhiteSpace(fi.ContactInfo.PhoneExt) ? string.Empty : "x" + fi.ContactInfo.PhoneExt.Trim());
            einfo.ReportingPeriod = fi.RepDate;
            einfo.SubType = fi.SubType;
            einfo.TaxType = fi.TaxType;
           
            return einfo;
        }

        public static bool CheckRepeatAndPastDue(EFileInfo einfo, FilingInfo fi, RegistrationInfo ri, DateTime FilingDeadline)
        {
            GSService srv = new GSService();
            // Label used in the prompts. For example, TaxType "W2" with SubType "Fed" gives "W2
            // (Fed)"; without a subtype the label is just the tax type.
            string frmType = string.Format("{0}{1}", fi.TaxType, string.IsNullOrWhiteSpace(fi.SubType) ? string.Empty : " (" + fi.SubType + ")");
            Logger.WriteToLog("Formated Type of submission");
            // MaxValue marks "no earlier submission". It stays in place when the service call
            // throws and the user chooses to continue, so the repeat prompt is then skipped.
            DateTime lastEFileSub = DateTime.MaxValue;

            try
            {
                lastEFileSub = srv.GetLastEFileSubmission("YOUR_SERVICE_KEY", einfo);
            }
            catch (Exception err)
            {
                Logger.WriteToLog(err, "Determining last submission date.");
                if (MessageBox.Show(string.Format("Syvetix was unable to determine if you have already submitted your {0} return for {1}.  If you are sure you have not already submitted, please click Yes to continue.  Otherwise, click No.  If you need to submit a correction file to a previously submitted return, please contact " + GeneralProperties.GlobalThemeInfo.SupportName + ".", frmType, ri.CompanyName), "Error Retrieving Last Submitted Date", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                    return false;
            }
        
            // Only the year is compared with the marker, so any returned date outside the MaxValue
            // year counts as a prior submission and prompts the user.
            if (lastEFileSub.Year != DateTime.MaxValue.Year)
                if (MessageBox.Show(string.Format("A {0} return has already been submitted for {1} on {2}.  If your submission was not accepted or if you are attempting to submit information for a different company, click yes to continue.  If your return has already been accepted by the IRS and you are attempting to submit a correction, please click 'No' and contact " + GeneralProperties.GlobalThemeInfo.SupportName + ".", frmType, ri.TheirCompanyName != null ? ri.TheirCompanyName : ri.CompanyName, lastEFileSub.Date.ToString("MM/dd/yyyy")), "Continue Submitting?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                    return false;
           
            Logger.WriteToLog("User has passed Last Submitted Check");
            // Days counts whole elapsed days. For example, 2.5 days after the deadline gives 2.
            // Less than a full day late gives 0, and any time before the deadline gives a negative
            // number, so both skip the warning.
            int PastDue = DateTime.Now.Subtract(FilingDeadline).Days;
            if (PastDue > 0)
                if (MessageBox.Show(string.Format("You are attempting to file your {0} return {1} day(s) past the {2} deadline.  " + GeneralProperties.GlobalThemeInfo.CompanyName + " is not responsible for any penalties or late fees associated with late filings.  To continue with the filing, please click Yes.", fi.FullTaxType, PastDue.ToString(), FilingDeadline.ToString("MM/dd/yyyy")), "Continue With Late Filing?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return false;
            Logger.WriteToLog("User has passed Late Submission Check");
            return true;
        }
    }
}
