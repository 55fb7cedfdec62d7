using System;

namespace EnumUtilities
{
	/// <summary>
	/// The values of an enum in declaration order, so that a list position (a combo box index)
	/// maps to the same value both ways.
	/// </summary>
	public static class EnumValues
	{
		public static T[] GetValues<T>() where T : struct
		{
			return (T[])Enum.GetValues(typeof(T));
		}

		/// <summary>
		/// False, with the default value, when the index is outside the list (-1 for no
		/// selection).
		/// </summary>
		public static bool TryGetValue<T>(int index, out T value) where T : struct
		{
			T[] values = GetValues<T>();
			if (index < 0 || index >= values.Length)
			{
				value = default(T);
				return false;
			}
			value = values[index];
			return true;
		}
	}
}
