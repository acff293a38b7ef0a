/*
 * Holds the details of a file spec (jurisdiction, tax type, subtype, file name, line length and
 * the NoCRLF flag) as a serializable object, either left empty or filled field by field from a
 * SpecInfoWS.
 */
using System;
using Syvetix.GSUtils;
using Syvetix.WizardControl;
using Syvetix.Registration;
using Syvetix.StandAloneFiler.com.syvetix.www2;

namespace Syvetix.StandAloneFiler
{
	[Serializable]
	public class SpecInfo
	{
		public int SpecID;
		public string JurisdictionName;
		public string JurisdictionAbbr;
		public int JurisdictionID;
		public string TaxType;
		public string SubType;
		public string FileName;
		public int LineLength;
		public bool NoCRLF;
		
		public SpecInfo()
		{
		}

		public SpecInfo(SpecInfoWS specInfo)
		{
			// A null source leaves every field at its default: zero, null or false.
			if(specInfo == null) {
				return;
			}

			this.FileName = specInfo.FileName;
			this.JurisdictionAbbr = specInfo.JurisdictionAbbr;
			this.JurisdictionID = specInfo.JurisdictionID;
			this.JurisdictionName = specInfo.JurisdictionName;
			this.LineLength = specInfo.LineLength;
			this.NoCRLF = specInfo.NoCRLF;
			this.SpecID = specInfo.SpecID;
			this.SubType = specInfo.SubType;
			this.TaxType = specInfo.TaxType;
		}
	}
}
