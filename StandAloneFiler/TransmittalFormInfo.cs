/*
 * Holds one transmittal form's name, description and link text as public fields; it is
 * serializable, and the three-argument constructor leaves LinkName null.
 */
using System;
using Syvetix.GSUtils;
using System.Windows.Forms;
using Syvetix.Registration;

namespace Syvetix.StandAloneFiler
{
	[Serializable]
	public class TransmittalFormInfo
	{
		public string Name;
		public string Description;
		public string Link;
		public string LinkName;

		public TransmittalFormInfo()
		{
		}
		
		public TransmittalFormInfo(string name, string description, string link)
		{
			Name = name;
			Description = description;
			Link = link;
		}
	}
}
