/*
 * Holds an optional index, a length, raw bytes and a value, and prints index, length and value.
 */
namespace be;
using App.StringDecoding;

internal partial class FormattedValue
{
	private int? index;

	private int length;

	private byte[] data;

	private ulong value;

	public override string ToString()
	{
		// A null index prints as a fixed placeholder text instead of a number.
		string indexText = (string)(Index.HasValue ? Index.Value.ToString((string)StringDecoder.DecodeAt42050Len4()) : StringDecoder.DecodeAt42668Len6());
		return string.Format((string)StringDecoder.DecodeAt42314Len90(), (object)indexText, (object)Length, (object)Value);
	}
}
