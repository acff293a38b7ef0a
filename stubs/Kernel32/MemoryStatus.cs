// Stand-in for outside code: the MEMORYSTATUS structure of kernel32's GlobalMemoryStatus, which FileBuilder
// declares for its usage report. Under Mono there is no kernel32, so the call fails and FileBuilder logs it.
using System.Runtime.InteropServices;

namespace Syvetix.StandAloneFiler
{
	[StructLayout(LayoutKind.Sequential)]
	public struct MemoryStatus
	{
		public uint length;
		public uint memoryLoad;
		public uint totalPhys;
		public uint availPhys;
		public uint totalPageFile;
		public uint availPageFile;
		public uint totalVirtual;
		public uint availVirtual;
	}
}
