namespace Syvetix.StandAloneFiler.com.syvetix.www2
{
	/// <summary>
	/// The page of a state's new hire upload that an AutoSubURL describes: GetEFileURLinfo sends
	/// its address with its inputs. Only NewHireInternetFiler reads it, so the proxy's data class
	/// (GSService.Types.cs, which keeps the fields the other callers use) gets it here.
	/// </summary>
	public partial class AutoSubURL
	{
		public string URL;
	}
}
