using System;

namespace SyveTix
{
	[ Serializable ]
	public class SpecType
	{
		public int specID;
		public string jurisdiction;
		public string magmediaType;
		public string filename;
		public string formname;
		public string description;

		public SpecType()
		{
		}
		// <Spec SpecId="2" Jurisdiction="13-DELAWARE" MagMediaType="13-MagEFW" 
		//		FileName="tax13.xml" FormName="DE New Hire" 
		//		Description="The DE New Hire Registration Form. (Delaware, Electronic Filing)" />
		public SpecType(string specID, string jurisdiction, string magmediaType, 
			string filename, string formname, string description)
		{
			this.specID = int.Parse(specID);
			this.jurisdiction = jurisdiction;
			this.magmediaType = magmediaType;
			this.filename = filename;
			this.formname = formname;
			this.description = description;

		}
		public SpecType(string longstring)
		{
			string [] s = longstring.Split('~');
			new SyveTix.SpecType(s[0], s[1], s[2], s[3], s[4], s[5]);

			this.specID = int.Parse(s[0]);
			this.jurisdiction = s[1];
			this.magmediaType = s[2];
			this.filename = s[3];
			this.formname = s[4];
			this.description = s[5];
		}

		// this converts it to a string that can be put into the ArrayList of State Reports.
		public override string ToString()
		{
			return this.Name + " - " + this.magmediaType;
		}

		public string Abbrev
		{
			get
			{
				try
				{
					return this.jurisdiction.Substring(0, this.jurisdiction.IndexOf("-")).Trim();
				}
				catch(Exception)
				{ return this.jurisdiction;}
			}
		} // end Abbrev
				
		public string Name
		{
			get
			{
				try
				{
					return this.jurisdiction.Substring(this.jurisdiction.IndexOf ("-") +1 ).Trim();
				}
				catch(Exception)
				{ return this.jurisdiction;}
			}
		} // end Name
	} // end SpecType
}
