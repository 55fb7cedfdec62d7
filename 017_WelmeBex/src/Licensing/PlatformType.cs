using System.ComponentModel;

namespace Licensing
{
	/// <summary>
	/// Platforms valued 1 to 4; two of them carry display text via Description.
	/// </summary>
	public enum PlatformType
	{
		[Description("Windows Desktop")]
		WindowsDesktop = 1,
		Android = 2,
		iOS = 3,
		[Description("Universal Desktop")]
		UniversalDesktop = 4
	}
}
