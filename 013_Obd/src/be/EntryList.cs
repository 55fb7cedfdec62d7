/*
 * Collects FormattedValue entries and renders the list as a single line of text.
 */
using System.Text;
using System.Collections.Generic;

namespace be;
using App.StringDecoding;

internal partial class EntryList
{
	private bool available;

	private readonly List<FormattedValue> entries = new List<FormattedValue>();

	internal EntryList()
	{
	}

	internal EntryList(FormattedValue value)
	{
		Add(value);
	}

	/// <summary>
	/// An unavailable list shows one of two fixed texts, chosen by IsKnown. A single entry shows
	/// itself, and more entries are joined by '|', so a, b, c give "a|b|c".
	/// </summary>
	public override string ToString()
	{
		if (!IsAvailable)
		{
			if (!IsKnown)
			{
				return (string)StringDecoder.DecodeAt47844Len22();
			}
			return (string)StringDecoder.DecodeAt47198Len26();
		}
		if (entries.Count == 1)
		{
			return entries[0].ToString();
		}
		StringBuilder builder = new StringBuilder();
		for (int i = 0; i < entries.Count; i++)
		{
			if (builder.Length > 0)
			{
				builder.Append('|');
			}
			builder.Append((object)entries[i]);
		}
		return builder.ToString();
	}
}
