using System.Runtime.CompilerServices;

namespace Licensing
{
	/// <summary>
	/// Scan tool kinds valued 1 to 4; 0 names no member.
	/// </summary>
	public enum ScanToolKind
	{
		TouchScan = 1,
		OBDwiz = 2,
		OBDFusion = 3,
		OBDLink = 4
	}
}
