/*
 * Named connection type that also holds one static decoded identifier string.
 */
namespace bd;
using App.StringDecoding;
using Connections;

internal class ProtectedString : ConnectionBase
{
	private static readonly string identifier = (string)StringDecoder.DecodeAt3444Len20();

	internal ProtectedString(string name)
		: base(name)
	{
	}
}
