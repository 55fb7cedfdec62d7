/*
 * Nine decoded strings, each decoded once when the class is first initialized and then shared as
 * read-only values.
 */
using App.StringDecoding;

namespace Bluetooth
{
	internal static class BluetoothStrings
	{
		/// <summary>
		/// These values stay fixed for the life of the process, and every reader gets the same
		/// instance.
		/// </summary>
		internal static readonly string StringKeyA = (string)StringDecoder.ajpg();
		internal static readonly string StringKeyB = (string)StringDecoder.ajje();
		internal static readonly string StringKeyC = (string)StringDecoder.DecodeAt11056Len8();
		internal static readonly string StringKeyD = (string)StringDecoder.ajph();
		internal static readonly string StringKeyE = (string)StringDecoder.DecodeAt20894Len22();
		internal static readonly string StringKeyF = (string)StringDecoder.ajpi();
		internal static readonly string StringKeyG = (string)StringDecoder.ajpj();
		internal static readonly string StringKeyH = (string)StringDecoder.ajpk();
		internal static readonly string StringKeyI = (string)StringDecoder.ajpl();
	}
}
