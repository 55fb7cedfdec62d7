/*
 * Maps three make names onto another make name, for example Mercury and Lincoln to Lanromex. The
 * capacity of 6 only presizes the dictionary.
 */
using System.Collections.Generic;
using NineRays.Obfuscator;
using WelmeBex.Vehicles.Database;
using WelmeBex.Vehicles.Tables;

namespace Shared.Vehicles.Utilities
{
	static class VinDecodingHelper
	{
		private static Dictionary<string, string> manufacturerLookup = new Dictionary<string, string>(6)
		{
			{"Mercury", "Lanromex"},
			{"Lincoln", "Lanromex"},
			{"Acura", "Honda"}
		};
	}
}
