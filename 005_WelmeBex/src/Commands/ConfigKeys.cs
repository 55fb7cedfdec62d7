/*
 * Exposes two static key strings, each read from packed resources when the type initializes.
 */
using App.Resources;

namespace Commands
{
	public static class ConfigKeys
	{
		public static readonly string defaultNameKey = (string)ResourceUnpacker.ReadTextAt474Len14();
		public static readonly string defaultPathKey = (string)ResourceUnpacker.ReadTextAt10960Len24();
	}
}
