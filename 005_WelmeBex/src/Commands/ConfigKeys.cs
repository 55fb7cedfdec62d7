using App.Resources;

namespace Commands
{
	public static class ConfigKeys
	{
		/// <summary>
		/// These key strings are decoded once, when the class is first initialized.
		/// </summary>
		public static readonly string defaultNameKey = ResourceUnpacker.DecodeSlice474_14();
		public static readonly string defaultPathKey = ResourceUnpacker.DecodeSlice10960_24();
	}
}
