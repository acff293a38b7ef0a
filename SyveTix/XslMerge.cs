namespace SyveTix
{
	/// <summary>
	/// The extension object that a spec reaches under urn:objs: the checks a spec's XSL calls on data values.
	/// </summary>
	public class XslMerge
	{
		/// <summary>
		/// An indicator value that is set, as the Totaller counts one: 1, True, T, Y, Yes or X, in any case.
		/// </summary>
		public bool isTrue(string val)
		{
			switch (val.Trim().ToUpper())
			{
				case "1":
				case "TRUE":
				case "T":
				case "Y":
				case "YES":
				case "X":
					return true;
			}
			return false;
		}
	}
}
