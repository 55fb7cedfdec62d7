// Stand-in: the program's hidden string tables (App.Text.StringDecoder, App.Resources.ResourceUnpacker,
// App.Text.TextResources, App.StringTable, App.Caching.CacheKeys, a.gd) came without their data. Each
// gets this fixed, meaningless letter pattern instead, as long as its accessors need. It holds no
// text of the program and is derived from none.
namespace App.Text
{
	internal static class StandInTable
	{
		/// <summary>
		/// Returns length bytes of UTF-16 text made only of the letters J, Q, V, W and Z, which are no
		/// date, number or SQL keyword and are valid in XML and file names. The letters follow a
		/// linear recurrence of degree 9 over the five letters with the longest period (1953124), so
		/// no run of 9 or more letters occurs twice in a table and accessors on different ranges of
		/// that length return different strings.
		/// </summary>
		internal static byte[] Create(int length)
		{
			byte[] table = new byte[length];
			int[] letters = new int[length / 2];
			for (int i = 0; i < letters.Length; i++)
			{
				letters[i] = i < 9 ? 1 : (2 * letters[i - 9] + letters[i - 4]) % 5;
				table[2 * i] = (byte)"JQVWZ"[letters[i]];
			}
			return table;
		}
	}
}
