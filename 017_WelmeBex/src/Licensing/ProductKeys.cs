using System.Text;

namespace Licensing
{
	/// <summary>
	/// Activation codes as people read them.
	/// </summary>
	internal static class ProductKeys
	{
		/// <summary>
		/// Puts a dash after every group of the given size, for example ABCDEFGHIJ in groups of
		/// 4 gives ABCD-EFGH-IJ. Null gives an empty text.
		/// </summary>
		internal static string AddDashesEvery(string key, int groupSize)
		{
			StringBuilder result = new StringBuilder();
			for (int i = 0; key != null && i < key.Length; i++)
			{
				if (i > 0 && i % groupSize == 0)
					result.Append('-');
				result.Append(key[i]);
			}
			return result.ToString();
		}
	}
}
