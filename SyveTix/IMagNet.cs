/*
 * Declares the engine's operations as abstract members only, with no behaviour of their own.
 * Offline variants take local archive, resource or validation file paths that their online
 * counterparts do not. The long-running builds and Extract report progress through a
 * ProgressDelegate.
 */
using System;
using System.Collections;

namespace SyveTix
{
	/// <summary>
	/// The e-file engine as its callers see it: the spec lists, the builds and the advanced-mode steps.
	/// </summary>
	public abstract class IMagNet
	{
		public abstract ArrayList GetAvailableSpecsOffline(string regkey, string compname, string archpath, string packname);
		public abstract ArrayList GetAvailableSpecs(string regKey, string compName, string packname);
		public abstract string ProduceMM(string skey, string compName, string datafname, int specid, string mmpath, string logfname, ProgressDelegate progressCallback);
		public abstract string ProduceMMOffline(string skey, string compName, string datafname, string resourcefname, int specID, string mmpath, string validfname, string logfname, ProgressDelegate progressCallback);
		/// <summary>
		/// Returns bytes rather than a path; Extract and ReTotal each take a byte array named
		/// merged, and ReTotal alone has no progress callback.
		/// </summary>
		public abstract byte[] ProduceMerged(string regKey, string compName, string datafname, string mmpath, int specid, ProgressDelegate progressCallback);
		public abstract string Extract(byte[] merged, string compname, string regkey, string mmpath, string logfname, ProgressDelegate progressCallback);
		public abstract byte[] ReTotal(byte[] merged, string compname, string regkey, string destpath);
	}
}
