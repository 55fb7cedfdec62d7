/*
 * Identifies a service by four UUID strings: the read and write service UUIDs and the read and
 * write characteristic UUIDs. It gives keys value equality over these four, ignoring case, with a
 * matching hash so keys work in hashed collections.
 */
using System;
using App.StringDecoding;

namespace Bluetooth
{
	internal partial class ServiceKey
	{
		private static readonly string TextA = (string)StringDecoder.ajpm();
		private static readonly string TextB = (string)StringDecoder.ajpn();
		private static readonly string TextC = (string)StringDecoder.ajpo();
		private string readServiceUuid;
		private string writeServiceUuid;
		private string readCharacteristicUuid;
		private string writeCharacteristicUuid;

		/// <summary>
		/// Two null UUIDs count as equal. So keys whose four UUIDs are all null equal one another,
		/// and "ABC" matches "abc".
		/// </summary>
		public override bool Equals(object obj)
		{
			ServiceKey other = obj as ServiceKey;
			return other != null
				&& string.Equals(ReadServiceUuid, other.ReadServiceUuid, StringComparison.OrdinalIgnoreCase)
				&& string.Equals(WriteServiceUuid, other.WriteServiceUuid, StringComparison.OrdinalIgnoreCase)
				&& string.Equals(ReadCharacteristicUuid, other.ReadCharacteristicUuid, StringComparison.OrdinalIgnoreCase)
				&& string.Equals(WriteCharacteristicUuid, other.WriteCharacteristicUuid, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Joins the four UUIDs with a decoded separator and hashes the result case-insensitively,
		/// so keys that are equal under Equals hash alike. Null parts join as empty strings.
		/// </summary>
		public override int GetHashCode()
		{
			string separator = (string)StringDecoder.aiwv();
			return StringComparer.OrdinalIgnoreCase.GetHashCode(string.Concat(new string[]
			{
				ReadServiceUuid, separator, WriteServiceUuid, separator, ReadCharacteristicUuid, separator, WriteCharacteristicUuid
			}));
		}
	}
}
