/*
 * Each accessor cuts a fixed run of bytes out of one shared static byte table and decodes that run
 * as UTF-16 little-endian text. It returns the new string typed as object, so callers must cast it
 * to string. Every method is one GetString call with a hard-coded offset and byte count. Nothing
 * is cached, so each call decodes again and returns a new string. The accessors share only two
 * static readonly fields, the table and the encoding, and both are set before any accessor reads
 * them, so the accessors need no call order. Offsets up to DecodeText267 are scattered and
 * sometimes overlap; from DecodeText270 onward they are packed back to back in 20-byte steps.
 */
using System.Text;

namespace App.Text
{
	internal partial class StringDecoder
	{
		/// <summary>
		/// Every accessor repeats this cast back to byte[] and this GetString call. GetString reads
		/// count bytes starting at index, here the 16 bytes from 4374 through 4389, and turns each
		/// byte pair into one character, so the result has 8 characters. A range that runs past the
		/// end of the table throws ArgumentOutOfRangeException rather than returning fewer
		/// characters.
		/// </summary>
		internal static object DecodeText001()
		{
			return textEncoding.GetString((byte[])EncryptedData, 4374, 16);
		}

		/// <summary>
		/// Reads 30 bytes from 5162, giving 15 characters. DecodeText003 reads from the same
		/// offset, so its text is the first 10 of these 15 characters.
		/// </summary>
		internal static object DecodeText002()
		{
			return textEncoding.GetString((byte[])EncryptedData, 5162, 30);
		}

		/// <summary>
		/// Starts at the same offset as DecodeText002 but stops after 20 bytes, so it returns
		/// exactly the first 10 characters of that result. Any edit to bytes 5162 through 5181
		/// changes both results.
		/// </summary>
		internal static object DecodeText003()
		{
			return textEncoding.GetString((byte[])EncryptedData, 5162, 20);
		}

		/// <summary>
		/// Reads 90 bytes from 75796 through 75885 and decodes them to 45 characters.
		/// </summary>
		internal static object DecodeText004()
		{
			return textEncoding.GetString((byte[])EncryptedData, 75796, 90);
		}

		/// <summary>
		/// Reads bytes 8066 through 8101 and returns 18 characters.
		/// </summary>
		internal static object DecodeText005()
		{
			return textEncoding.GetString((byte[])EncryptedData, 8066, 36);
		}

		/// <summary>
		/// Reads bytes 8822 through 8853, which decode to 16 characters.
		/// </summary>
		internal static object DecodeText006()
		{
			return textEncoding.GetString((byte[])EncryptedData, 8822, 32);
		}

		/// <summary>
		/// Reads 82 bytes from 42766, giving 41 characters; the range ends at byte 42847.
		/// </summary>
		internal static object DecodeText007()
		{
			return textEncoding.GetString((byte[])EncryptedData, 42766, 82);
		}

		/// <summary>
		/// Reads 44 bytes from 11640, which decode to 22 characters.
		/// </summary>
		internal static object DecodeText008()
		{
			return textEncoding.GetString((byte[])EncryptedData, 11640, 44);
		}

		/// <summary>
		/// Reads 24 bytes from 44254, which become 12 characters.
		/// </summary>
		internal static object DecodeText009()
		{
			return textEncoding.GetString((byte[])EncryptedData, 44254, 24);
		}

		/// <summary>
		/// Returns 8 characters taken from bytes 7144 through 7159.
		/// </summary>
		internal static object DecodeText010()
		{
			return textEncoding.GetString((byte[])EncryptedData, 7144, 16);
		}

		/// <summary>
		/// Reads 14 bytes at 52202, which make a 7-character string.
		/// </summary>
		internal static object DecodeText011()
		{
			return textEncoding.GetString((byte[])EncryptedData, 52202, 14);
		}

		/// <summary>
		/// Reads bytes 11310 through 11325, which decode to 8 characters.
		/// </summary>
		internal static object DecodeText012()
		{
			return textEncoding.GetString((byte[])EncryptedData, 11310, 16);
		}

		/// <summary>
		/// Reads 68 bytes from 56112, ending at byte 56179, and returns 34 characters.
		/// </summary>
		internal static object DecodeText013()
		{
			return textEncoding.GetString((byte[])EncryptedData, 56112, 68);
		}

		/// <summary>
		/// Has the lowest offset in the file: 8 bytes at 258 give 4 characters.
		/// </summary>
		internal static object DecodeText014()
		{
			return textEncoding.GetString((byte[])EncryptedData, 258, 8);
		}

		/// <summary>
		/// Reads 58 bytes from 41656, which decode to 29 characters.
		/// </summary>
		internal static object DecodeText015()
		{
			return textEncoding.GetString((byte[])EncryptedData, 41656, 58);
		}

		/// <summary>
		/// Reads bytes 44884 through 44897, giving 7 characters. DecodeText208 reads from 44880 and
		/// ends on the same byte, so these are the last 7 of its 9 characters.
		/// </summary>
		internal static object DecodeText016()
		{
			return textEncoding.GetString((byte[])EncryptedData, 44884, 14);
		}

		/// <summary>
		/// Reads 64 bytes from 15024, which decode to 32 characters.
		/// </summary>
		internal static object DecodeText017()
		{
			return textEncoding.GetString((byte[])EncryptedData, 15024, 64);
		}

		/// <summary>
		/// Reads 16 bytes at 13880, giving 8 characters.
		/// </summary>
		internal static object DecodeText018()
		{
			return textEncoding.GetString((byte[])EncryptedData, 13880, 16);
		}

		/// <summary>
		/// Bytes 13624 through 13635 lie inside the range that DecodeText020 reads from 13620.
		/// These 6 characters therefore equal characters 2 through 7 of that result, counting from
		/// 0.
		/// </summary>
		internal static object DecodeText019()
		{
			return textEncoding.GetString((byte[])EncryptedData, 13624, 12);
		}

		/// <summary>
		/// Reads 66 bytes from 13620, giving 33 characters. DecodeText019 also reads, on its own,
		/// the 12 bytes that begin 4 bytes into this range.
		/// </summary>
		internal static object DecodeText020()
		{
			return textEncoding.GetString((byte[])EncryptedData, 13620, 66);
		}

		/// <summary>
		/// Reads 28 bytes from 12456, giving 14 characters.
		/// </summary>
		internal static object DecodeText021()
		{
			return textEncoding.GetString((byte[])EncryptedData, 12456, 28);
		}

		/// <summary>
		/// Reads 46 bytes from 53606, which decode to 23 characters.
		/// </summary>
		internal static object DecodeText022()
		{
			return textEncoding.GetString((byte[])EncryptedData, 53606, 46);
		}

		/// <summary>
		/// Reads 30 bytes from 41756, giving 15 characters.
		/// </summary>
		internal static object DecodeText023()
		{
			return textEncoding.GetString((byte[])EncryptedData, 41756, 30);
		}

		/// <summary>
		/// Reads 14 bytes at 1870, giving 7 characters.
		/// </summary>
		internal static object DecodeText024()
		{
			return textEncoding.GetString((byte[])EncryptedData, 1870, 14);
		}

		/// <summary>
		/// Reads 32 bytes from 50782, which decode to 16 characters.
		/// </summary>
		internal static object DecodeText025()
		{
			return textEncoding.GetString((byte[])EncryptedData, 50782, 32);
		}

		/// <summary>
		/// Reads 40 bytes from 30932, giving 20 characters.
		/// </summary>
		internal static object DecodeText026()
		{
			return textEncoding.GetString((byte[])EncryptedData, 30932, 40);
		}

		/// <summary>
		/// Reads 30 bytes at 31050, which decode to 15 characters.
		/// </summary>
		internal static object DecodeText027()
		{
			return textEncoding.GetString((byte[])EncryptedData, 31050, 30);
		}

		/// <summary>
		/// Reads bytes 31934 through 31963, giving 15 characters. DecodeText127 starts at 31964,
		/// the byte right after this range ends.
		/// </summary>
		internal static object DecodeText028()
		{
			return textEncoding.GetString((byte[])EncryptedData, 31934, 30);
		}

		/// <summary>
		/// Reads 48 bytes from 49896, giving 24 characters.
		/// </summary>
		internal static object DecodeText029()
		{
			return textEncoding.GetString((byte[])EncryptedData, 49896, 48);
		}

		/// <summary>
		/// Reads 34 bytes from 34912, giving 17 characters.
		/// </summary>
		internal static object DecodeText030()
		{
			return textEncoding.GetString((byte[])EncryptedData, 34912, 34);
		}

		/// <summary>
		/// Reads 74 bytes from 47268, which decode to 37 characters.
		/// </summary>
		internal static object DecodeText031()
		{
			return textEncoding.GetString((byte[])EncryptedData, 47268, 74);
		}

		/// <summary>
		/// Reads 64 bytes from 51440, giving 32 characters.
		/// </summary>
		internal static object DecodeText032()
		{
			return textEncoding.GetString((byte[])EncryptedData, 51440, 64);
		}

		/// <summary>
		/// Reads 38 bytes from 44356, ending at 44393. DecodeText198 begins at 44394, so the two
		/// ranges touch without sharing a byte.
		/// </summary>
		internal static object DecodeText033()
		{
			return textEncoding.GetString((byte[])EncryptedData, 44356, 38);
		}

		/// <summary>
		/// Reads 24 bytes at 43282, giving 12 characters.
		/// </summary>
		internal static object DecodeText034()
		{
			return textEncoding.GetString((byte[])EncryptedData, 43282, 24);
		}

		/// <summary>
		/// Reads 58 bytes from 42640, which decode to 29 characters.
		/// </summary>
		internal static object DecodeText035()
		{
			return textEncoding.GetString((byte[])EncryptedData, 42640, 58);
		}

		/// <summary>
		/// Reads 48 bytes from 41298, ending at 41345. DecodeText256 starts at 41346, directly
		/// after.
		/// </summary>
		internal static object DecodeText036()
		{
			return textEncoding.GetString((byte[])EncryptedData, 41298, 48);
		}

		/// <summary>
		/// Reads 40 bytes from 41570, giving 20 characters.
		/// </summary>
		internal static object DecodeText037()
		{
			return textEncoding.GetString((byte[])EncryptedData, 41570, 40);
		}

		/// <summary>
		/// Has the longest run in the file: 104 bytes from 36796, decoded to 52 characters.
		/// </summary>
		internal static object DecodeText038()
		{
			return textEncoding.GetString((byte[])EncryptedData, 36796, 104);
		}

		/// <summary>
		/// Reads 36 bytes at 37324, giving 18 characters.
		/// </summary>
		internal static object DecodeText039()
		{
			return textEncoding.GetString((byte[])EncryptedData, 37324, 36);
		}

		/// <summary>
		/// Reads 20 bytes at 68984, giving 10 characters.
		/// </summary>
		internal static object DecodeText040()
		{
			return textEncoding.GetString((byte[])EncryptedData, 68984, 20);
		}

		/// <summary>
		/// Reads 30 bytes from 4114, which decode to 15 characters.
		/// </summary>
		internal static object DecodeText041()
		{
			return textEncoding.GetString((byte[])EncryptedData, 4114, 30);
		}

		/// <summary>
		/// Reads 32 bytes at 36052, giving 16 characters.
		/// </summary>
		internal static object DecodeText042()
		{
			return textEncoding.GetString((byte[])EncryptedData, 36052, 32);
		}

		/// <summary>
		/// Reads bytes 26974 through 27001, giving 14 characters. This is the tail of both
		/// DecodeText051, which starts at 26972, and DecodeText055, which starts at 26970. All
		/// three ranges end on the same byte, and each starts one character later than the one
		/// before it.
		/// </summary>
		internal static object DecodeText043()
		{
			return textEncoding.GetString((byte[])EncryptedData, 26974, 28);
		}

		/// <summary>
		/// Reads 32 bytes from 34614, giving 16 characters.
		/// </summary>
		internal static object DecodeText044()
		{
			return textEncoding.GetString((byte[])EncryptedData, 34614, 32);
		}

		/// <summary>
		/// Reads 28 bytes from 34400, ending at byte 34427, the same last byte as DecodeText049.
		/// These 14 characters are therefore the last 14 of that result. DecodeText122 starts at
		/// the next byte, 34428.
		/// </summary>
		internal static object DecodeText045()
		{
			return textEncoding.GetString((byte[])EncryptedData, 34400, 28);
		}

		/// <summary>
		/// Reads 34 bytes at 33594, giving 17 characters.
		/// </summary>
		internal static object DecodeText046()
		{
			return textEncoding.GetString((byte[])EncryptedData, 33594, 34);
		}

		/// <summary>
		/// Reads 30 bytes at 32732, giving 15 characters.
		/// </summary>
		internal static object DecodeText047()
		{
			return textEncoding.GetString((byte[])EncryptedData, 32732, 30);
		}

		/// <summary>
		/// Reads 34 bytes at 32172, which decode to 17 characters.
		/// </summary>
		internal static object DecodeText048()
		{
			return textEncoding.GetString((byte[])EncryptedData, 32172, 34);
		}

		/// <summary>
		/// Reads bytes 34398 through 34427, giving 15 characters. DecodeText045 starts two bytes
		/// later and ends on the same byte, so it returns the last 14 of these.
		/// </summary>
		internal static object DecodeText049()
		{
			return textEncoding.GetString((byte[])EncryptedData, 34398, 30);
		}

		/// <summary>
		/// Reads 34 bytes from 30750, giving 17 characters.
		/// </summary>
		internal static object DecodeText050()
		{
			return textEncoding.GetString((byte[])EncryptedData, 30750, 34);
		}

		/// <summary>
		/// Starts two bytes after DecodeText055 and two bytes before DecodeText043, and all three
		/// end at byte 27001. Its 15 characters are the last 15 of DecodeText055, made of one
		/// character followed by the 14 of DecodeText043.
		/// </summary>
		internal static object DecodeText051()
		{
			return textEncoding.GetString((byte[])EncryptedData, 26972, 30);
		}

		/// <summary>
		/// Reads 36 bytes from 29160, giving 18 characters.
		/// </summary>
		internal static object DecodeText052()
		{
			return textEncoding.GetString((byte[])EncryptedData, 29160, 36);
		}

		/// <summary>
		/// Reads 32 bytes from 28612, giving 16 characters.
		/// </summary>
		internal static object DecodeText053()
		{
			return textEncoding.GetString((byte[])EncryptedData, 28612, 32);
		}

		/// <summary>
		/// Reads 36 bytes from 28034, which decode to 18 characters.
		/// </summary>
		internal static object DecodeText054()
		{
			return textEncoding.GetString((byte[])EncryptedData, 28034, 36);
		}

		/// <summary>
		/// Is the widest of the three ranges that end at byte 27001: 32 bytes from 26970, giving 16
		/// characters. DecodeText051 returns the last 15 of them and DecodeText043 the last 14.
		/// </summary>
		internal static object DecodeText055()
		{
			return textEncoding.GetString((byte[])EncryptedData, 26970, 32);
		}

		/// <summary>
		/// Reads 36 bytes from 26210, giving 18 characters.
		/// </summary>
		internal static object DecodeText056()
		{
			return textEncoding.GetString((byte[])EncryptedData, 26210, 36);
		}

		/// <summary>
		/// Reads 90 bytes from 25478, giving 45 characters. Its length ties with DecodeText004 for
		/// second longest after DecodeText038.
		/// </summary>
		internal static object DecodeText057()
		{
			return textEncoding.GetString((byte[])EncryptedData, 25478, 90);
		}

		/// <summary>
		/// Reads 36 bytes at 23128, giving 18 characters.
		/// </summary>
		internal static object DecodeText058()
		{
			return textEncoding.GetString((byte[])EncryptedData, 23128, 36);
		}

		/// <summary>
		/// Reads 22 bytes at 22182, which decode to 11 characters.
		/// </summary>
		internal static object DecodeText059()
		{
			return textEncoding.GetString((byte[])EncryptedData, 22182, 22);
		}

		/// <summary>
		/// Reads 52 bytes at 21622, giving 26 characters.
		/// </summary>
		internal static object DecodeText060()
		{
			return textEncoding.GetString((byte[])EncryptedData, 21622, 52);
		}

		/// <summary>
		/// Reads 62 bytes at 20374, giving 31 characters.
		/// </summary>
		internal static object DecodeText061()
		{
			return textEncoding.GetString((byte[])EncryptedData, 20374, 62);
		}

		/// <summary>
		/// Reads 22 bytes at 19082, giving 11 characters.
		/// </summary>
		internal static object DecodeText062()
		{
			return textEncoding.GetString((byte[])EncryptedData, 19082, 22);
		}

		/// <summary>
		/// Reads 50 bytes from 18572, ending at 18621. DecodeText161 covers 18526 through 18571, so
		/// the two ranges abut.
		/// </summary>
		internal static object DecodeText063()
		{
			return textEncoding.GetString((byte[])EncryptedData, 18572, 50);
		}

		/// <summary>
		/// Reads 14 bytes at 17344, giving 7 characters.
		/// </summary>
		internal static object DecodeText064()
		{
			return textEncoding.GetString((byte[])EncryptedData, 17344, 14);
		}

		/// <summary>
		/// Reads 30 bytes at 16812, which decode to 15 characters.
		/// </summary>
		internal static object DecodeText065()
		{
			return textEncoding.GetString((byte[])EncryptedData, 16812, 30);
		}

		/// <summary>
		/// Reads 40 bytes from 54496, giving 20 characters. DecodeText068 returns the first 15 of
		/// them by reading 30 bytes from the same offset.
		/// </summary>
		internal static object DecodeText066()
		{
			return textEncoding.GetString((byte[])EncryptedData, 54496, 40);
		}

		/// <summary>
		/// Reads 32 bytes at 754, giving 16 characters.
		/// </summary>
		internal static object DecodeText067()
		{
			return textEncoding.GetString((byte[])EncryptedData, 754, 32);
		}

		/// <summary>
		/// Starts at the same offset as DecodeText066 but reads 10 fewer bytes, so its result is
		/// that text without its last 5 characters.
		/// </summary>
		internal static object DecodeText068()
		{
			return textEncoding.GetString((byte[])EncryptedData, 54496, 30);
		}

		/// <summary>
		/// Reads 36 bytes from 9314, giving 18 characters. DecodeText071 returns the first 9 of
		/// them.
		/// </summary>
		internal static object DecodeText069()
		{
			return textEncoding.GetString((byte[])EncryptedData, 9314, 36);
		}

		/// <summary>
		/// Reads 36 bytes at 58534, which decode to 18 characters.
		/// </summary>
		internal static object DecodeText070()
		{
			return textEncoding.GetString((byte[])EncryptedData, 58534, 36);
		}

		/// <summary>
		/// Reads half of DecodeText069's byte count from the same offset, 9314, so its 9 characters
		/// equal the first half of that result.
		/// </summary>
		internal static object DecodeText071()
		{
			return textEncoding.GetString((byte[])EncryptedData, 9314, 18);
		}

		/// <summary>
		/// Reads 36 bytes at 78810, giving 18 characters.
		/// </summary>
		internal static object DecodeText072()
		{
			return textEncoding.GetString((byte[])EncryptedData, 78810, 36);
		}

		/// <summary>
		/// Reads 6 bytes at 3658, which give only 3 characters.
		/// </summary>
		internal static object DecodeText073()
		{
			return textEncoding.GetString((byte[])EncryptedData, 3658, 6);
		}

		/// <summary>
		/// Reads 42 bytes at 77980, giving 21 characters.
		/// </summary>
		internal static object DecodeText074()
		{
			return textEncoding.GetString((byte[])EncryptedData, 77980, 42);
		}

		/// <summary>
		/// Reads 12 bytes at 37958, giving 6 characters.
		/// </summary>
		internal static object DecodeText075()
		{
			return textEncoding.GetString((byte[])EncryptedData, 37958, 12);
		}

		/// <summary>
		/// Reads 38 bytes at 81056, which decode to 19 characters.
		/// </summary>
		internal static object DecodeText076()
		{
			return textEncoding.GetString((byte[])EncryptedData, 81056, 38);
		}

		/// <summary>
		/// Reads 38 bytes at 57820, giving 19 characters.
		/// </summary>
		internal static object DecodeText077()
		{
			return textEncoding.GetString((byte[])EncryptedData, 57820, 38);
		}

		/// <summary>
		/// Reads 8 bytes at 1322, giving 4 characters.
		/// </summary>
		internal static object DecodeText078()
		{
			return textEncoding.GetString((byte[])EncryptedData, 1322, 8);
		}

		/// <summary>
		/// Reads 38 bytes from 18694, ending at 18731. DecodeText106's range begins at the next
		/// byte, 18732.
		/// </summary>
		internal static object DecodeText079()
		{
			return textEncoding.GetString((byte[])EncryptedData, 18694, 38);
		}

		/// <summary>
		/// Reads 42 bytes at 56758, giving 21 characters.
		/// </summary>
		internal static object DecodeText080()
		{
			return textEncoding.GetString((byte[])EncryptedData, 56758, 42);
		}

		/// <summary>
		/// Reads 12 bytes from 2400, giving 6 characters. These are the first 6 of the 16 that
		/// DecodeText101 reads from the same offset.
		/// </summary>
		internal static object DecodeText081()
		{
			return textEncoding.GetString((byte[])EncryptedData, 2400, 12);
		}

		/// <summary>
		/// Reads 42 bytes at 63820, giving 21 characters.
		/// </summary>
		internal static object DecodeText082()
		{
			return textEncoding.GetString((byte[])EncryptedData, 63820, 42);
		}

		/// <summary>
		/// Reads 12 bytes at 13804, giving 6 characters. This range lies outside DecodeText020's
		/// range, which ends at 13685.
		/// </summary>
		internal static object DecodeText083()
		{
			return textEncoding.GetString((byte[])EncryptedData, 13804, 12);
		}

		/// <summary>
		/// Reads 40 bytes at 55910, giving 20 characters.
		/// </summary>
		internal static object DecodeText084()
		{
			return textEncoding.GetString((byte[])EncryptedData, 55910, 40);
		}

		/// <summary>
		/// Reads 62 bytes at 59586, which decode to 31 characters.
		/// </summary>
		internal static object DecodeText085()
		{
			return textEncoding.GetString((byte[])EncryptedData, 59586, 62);
		}

		/// <summary>
		/// Reads 40 bytes at 63688, giving 20 characters.
		/// </summary>
		internal static object DecodeText086()
		{
			return textEncoding.GetString((byte[])EncryptedData, 63688, 40);
		}

		/// <summary>
		/// Reads 34 bytes at 21778, giving 17 characters.
		/// </summary>
		internal static object DecodeText087()
		{
			return textEncoding.GetString((byte[])EncryptedData, 21778, 34);
		}

		/// <summary>
		/// Reads 26 bytes at 39994, giving 13 characters.
		/// </summary>
		internal static object DecodeText088()
		{
			return textEncoding.GetString((byte[])EncryptedData, 39994, 26);
		}

		/// <summary>
		/// Reads 16 bytes at 4030, giving 8 characters.
		/// </summary>
		internal static object DecodeText089()
		{
			return textEncoding.GetString((byte[])EncryptedData, 4030, 16);
		}

		/// <summary>
		/// Reads 32 bytes at 62414, which decode to 16 characters.
		/// </summary>
		internal static object DecodeText090()
		{
			return textEncoding.GetString((byte[])EncryptedData, 62414, 32);
		}

		/// <summary>
		/// Reads 34 bytes at 36946, giving 17 characters.
		/// </summary>
		internal static object DecodeText091()
		{
			return textEncoding.GetString((byte[])EncryptedData, 36946, 34);
		}

		/// <summary>
		/// Reads 24 bytes at 36150, giving 12 characters.
		/// </summary>
		internal static object DecodeText092()
		{
			return textEncoding.GetString((byte[])EncryptedData, 36150, 24);
		}

		/// <summary>
		/// Reads 40 bytes at 38216, giving 20 characters.
		/// </summary>
		internal static object DecodeText093()
		{
			return textEncoding.GetString((byte[])EncryptedData, 38216, 40);
		}

		/// <summary>
		/// Reads 22 bytes at 60976, giving 11 characters.
		/// </summary>
		internal static object DecodeText094()
		{
			return textEncoding.GetString((byte[])EncryptedData, 60976, 22);
		}

		/// <summary>
		/// Is one of the three shortest reads here: 4 bytes, 4232 through 4235, for 2 characters.
		/// DecodeText111 reads from 4230 to the same end byte, so these are its last 2 characters.
		/// </summary>
		internal static object DecodeText095()
		{
			return textEncoding.GetString((byte[])EncryptedData, 4232, 4);
		}

		/// <summary>
		/// Reads 36 bytes at 60308, giving 18 characters.
		/// </summary>
		internal static object DecodeText096()
		{
			return textEncoding.GetString((byte[])EncryptedData, 60308, 36);
		}

		/// <summary>
		/// Reads 6 bytes at 7284, giving 3 characters.
		/// </summary>
		internal static object DecodeText097()
		{
			return textEncoding.GetString((byte[])EncryptedData, 7284, 6);
		}

		/// <summary>
		/// Reads 54 bytes at 78664, which decode to 27 characters.
		/// </summary>
		internal static object DecodeText098()
		{
			return textEncoding.GetString((byte[])EncryptedData, 78664, 54);
		}

		/// <summary>
		/// Reads 44 bytes at 69200, giving 22 characters.
		/// </summary>
		internal static object DecodeText099()
		{
			return textEncoding.GetString((byte[])EncryptedData, 69200, 44);
		}

		/// <summary>
		/// Reads 50 bytes at 68388, giving 25 characters.
		/// </summary>
		internal static object DecodeText100()
		{
			return textEncoding.GetString((byte[])EncryptedData, 68388, 50);
		}

		/// <summary>
		/// Reads 32 bytes from 2400, giving 16 characters. DecodeText081 also returns the first 6
		/// of them.
		/// </summary>
		internal static object DecodeText101()
		{
			return textEncoding.GetString((byte[])EncryptedData, 2400, 32);
		}

		/// <summary>
		/// Reads 16 bytes at 14272, giving 8 characters.
		/// </summary>
		internal static object DecodeText102()
		{
			return textEncoding.GetString((byte[])EncryptedData, 14272, 16);
		}

		/// <summary>
		/// Reads 66 bytes at 66232, giving 33 characters.
		/// </summary>
		internal static object DecodeText103()
		{
			return textEncoding.GetString((byte[])EncryptedData, 66232, 66);
		}

		/// <summary>
		/// Reads 74 bytes at 64774, which decode to 37 characters.
		/// </summary>
		internal static object DecodeText104()
		{
			return textEncoding.GetString((byte[])EncryptedData, 64774, 74);
		}

		/// <summary>
		/// Reads 44 bytes from 63328, giving 22 characters. DecodeText226 covers the 18 bytes just
		/// before, 63310 through 63327.
		/// </summary>
		internal static object DecodeText105()
		{
			return textEncoding.GetString((byte[])EncryptedData, 63328, 44);
		}

		/// <summary>
		/// Reads 40 bytes from 18732, starting on the byte after DecodeText079's range ends.
		/// </summary>
		internal static object DecodeText106()
		{
			return textEncoding.GetString((byte[])EncryptedData, 18732, 40);
		}

		/// <summary>
		/// Reads 38 bytes at 43332, giving 19 characters.
		/// </summary>
		internal static object DecodeText107()
		{
			return textEncoding.GetString((byte[])EncryptedData, 43332, 38);
		}

		/// <summary>
		/// Reads 22 bytes at 3680, giving 11 characters.
		/// </summary>
		internal static object DecodeText108()
		{
			return textEncoding.GetString((byte[])EncryptedData, 3680, 22);
		}

		/// <summary>
		/// Reads 18 bytes from 63036, directly after DecodeText227's 16 bytes at 63020.
		/// </summary>
		internal static object DecodeText109()
		{
			return textEncoding.GetString((byte[])EncryptedData, 63036, 18);
		}

		/// <summary>
		/// Reads 22 bytes at 27400, giving 11 characters.
		/// </summary>
		internal static object DecodeText110()
		{
			return textEncoding.GetString((byte[])EncryptedData, 27400, 22);
		}

		/// <summary>
		/// Reads 6 bytes from 4230, giving 3 characters. The last 2 are the ones DecodeText095
		/// returns.
		/// </summary>
		internal static object DecodeText111()
		{
			return textEncoding.GetString((byte[])EncryptedData, 4230, 6);
		}

		/// <summary>
		/// Reads 34 bytes at 36388, giving 17 characters.
		/// </summary>
		internal static object DecodeText112()
		{
			return textEncoding.GetString((byte[])EncryptedData, 36388, 34);
		}

		/// <summary>
		/// Reads 22 bytes from 468, starting on the byte after DecodeText170's range of 430 through
		/// 467.
		/// </summary>
		internal static object DecodeText113()
		{
			return textEncoding.GetString((byte[])EncryptedData, 468, 22);
		}

		/// <summary>
		/// Reads 36 bytes at 40596, giving 18 characters.
		/// </summary>
		internal static object DecodeText114()
		{
			return textEncoding.GetString((byte[])EncryptedData, 40596, 36);
		}

		/// <summary>
		/// Reads 30 bytes at 38630, which decode to 15 characters.
		/// </summary>
		internal static object DecodeText115()
		{
			return textEncoding.GetString((byte[])EncryptedData, 38630, 30);
		}

		/// <summary>
		/// Reads 12 bytes at 38132, giving 6 characters.
		/// </summary>
		internal static object DecodeText116()
		{
			return textEncoding.GetString((byte[])EncryptedData, 38132, 12);
		}

		/// <summary>
		/// Reads 12 bytes at 37878, giving 6 characters.
		/// </summary>
		internal static object DecodeText117()
		{
			return textEncoding.GetString((byte[])EncryptedData, 37878, 12);
		}

		/// <summary>
		/// Reads 10 bytes at 37596, giving 5 characters.
		/// </summary>
		internal static object DecodeText118()
		{
			return textEncoding.GetString((byte[])EncryptedData, 37596, 10);
		}

		/// <summary>
		/// Reads 24 bytes at 37466, giving 12 characters.
		/// </summary>
		internal static object DecodeText119()
		{
			return textEncoding.GetString((byte[])EncryptedData, 37466, 24);
		}

		/// <summary>
		/// Reads 38 bytes at 35634, giving 19 characters.
		/// </summary>
		internal static object DecodeText120()
		{
			return textEncoding.GetString((byte[])EncryptedData, 35634, 38);
		}

		/// <summary>
		/// Reads 14 bytes at 34702, giving 7 characters.
		/// </summary>
		internal static object DecodeText121()
		{
			return textEncoding.GetString((byte[])EncryptedData, 34702, 14);
		}

		/// <summary>
		/// Reads 26 bytes from 34428, beginning right after byte 34427, where both DecodeText045
		/// and DecodeText049 end.
		/// </summary>
		internal static object DecodeText122()
		{
			return textEncoding.GetString((byte[])EncryptedData, 34428, 26);
		}

		/// <summary>
		/// Reads 10 bytes at 14154, giving 5 characters.
		/// </summary>
		internal static object DecodeText123()
		{
			return textEncoding.GetString((byte[])EncryptedData, 14154, 10);
		}

		/// <summary>
		/// Reads 42 bytes at 20274, which decode to 21 characters.
		/// </summary>
		internal static object DecodeText124()
		{
			return textEncoding.GetString((byte[])EncryptedData, 20274, 42);
		}

		/// <summary>
		/// Reads 52 bytes at 33930, giving 26 characters.
		/// </summary>
		internal static object DecodeText125()
		{
			return textEncoding.GetString((byte[])EncryptedData, 33930, 52);
		}

		/// <summary>
		/// Reads 48 bytes at 32870, giving 24 characters.
		/// </summary>
		internal static object DecodeText126()
		{
			return textEncoding.GetString((byte[])EncryptedData, 32870, 48);
		}

		/// <summary>
		/// Reads 32 bytes from 31964, the byte that follows DecodeText028's range.
		/// </summary>
		internal static object DecodeText127()
		{
			return textEncoding.GetString((byte[])EncryptedData, 31964, 32);
		}

		/// <summary>
		/// Reads 32 bytes at 31138, giving 16 characters.
		/// </summary>
		internal static object DecodeText128()
		{
			return textEncoding.GetString((byte[])EncryptedData, 31138, 32);
		}

		/// <summary>
		/// Reads 34 bytes at 30332, giving 17 characters.
		/// </summary>
		internal static object DecodeText129()
		{
			return textEncoding.GetString((byte[])EncryptedData, 30332, 34);
		}

		/// <summary>
		/// Reads 34 bytes at 29614, giving 17 characters.
		/// </summary>
		internal static object DecodeText130()
		{
			return textEncoding.GetString((byte[])EncryptedData, 29614, 34);
		}

		/// <summary>
		/// Reads 16 bytes at 28898, giving 8 characters.
		/// </summary>
		internal static object DecodeText131()
		{
			return textEncoding.GetString((byte[])EncryptedData, 28898, 16);
		}

		/// <summary>
		/// Reads 18 bytes at 28686, giving 9 characters.
		/// </summary>
		internal static object DecodeText132()
		{
			return textEncoding.GetString((byte[])EncryptedData, 28686, 18);
		}

		/// <summary>
		/// Reads 30 bytes at 28390, giving 15 characters.
		/// </summary>
		internal static object DecodeText133()
		{
			return textEncoding.GetString((byte[])EncryptedData, 28390, 30);
		}

		/// <summary>
		/// Reads 6 bytes from 25222, which give the last 3 of DecodeText138's 5 characters, as both
		/// ranges end at byte 25227.
		/// </summary>
		internal static object DecodeText134()
		{
			return textEncoding.GetString((byte[])EncryptedData, 25222, 6);
		}

		/// <summary>
		/// Reads 66 bytes at 27884, giving 33 characters.
		/// </summary>
		internal static object DecodeText135()
		{
			return textEncoding.GetString((byte[])EncryptedData, 27884, 66);
		}

		/// <summary>
		/// Reads 6 bytes from 22154, which give the first 3 of DecodeText246's 4 characters.
		/// </summary>
		internal static object DecodeText136()
		{
			return textEncoding.GetString((byte[])EncryptedData, 22154, 6);
		}

		/// <summary>
		/// Reads 30 bytes at 25950, giving 15 characters.
		/// </summary>
		internal static object DecodeText137()
		{
			return textEncoding.GetString((byte[])EncryptedData, 25950, 30);
		}

		/// <summary>
		/// Reads bytes 25218 through 25227, giving 5 characters. DecodeText134 returns the last 3
		/// of them.
		/// </summary>
		internal static object DecodeText138()
		{
			return textEncoding.GetString((byte[])EncryptedData, 25218, 10);
		}

		/// <summary>
		/// Reads 16 bytes at 25044, giving 8 characters.
		/// </summary>
		internal static object DecodeText139()
		{
			return textEncoding.GetString((byte[])EncryptedData, 25044, 16);
		}

		/// <summary>
		/// Reads 18 bytes at 24796, giving 9 characters.
		/// </summary>
		internal static object DecodeText140()
		{
			return textEncoding.GetString((byte[])EncryptedData, 24796, 18);
		}

		/// <summary>
		/// Reads 56 bytes at 24386, giving 28 characters.
		/// </summary>
		internal static object DecodeText141()
		{
			return textEncoding.GetString((byte[])EncryptedData, 24386, 56);
		}

		/// <summary>
		/// Reads 80 bytes at 22388, which decode to 40 characters.
		/// </summary>
		internal static object DecodeText142()
		{
			return textEncoding.GetString((byte[])EncryptedData, 22388, 80);
		}

		/// <summary>
		/// Reads 36 bytes at 20526, giving 18 characters.
		/// </summary>
		internal static object DecodeText143()
		{
			return textEncoding.GetString((byte[])EncryptedData, 20526, 36);
		}

		/// <summary>
		/// Reads 38 bytes at 19654, giving 19 characters.
		/// </summary>
		internal static object DecodeText144()
		{
			return textEncoding.GetString((byte[])EncryptedData, 19654, 38);
		}

		/// <summary>
		/// Reads 56 bytes from 20082, giving 28 characters. DecodeText252 reads 12 of these bytes
		/// from 20112, which is 30 bytes in, so it returns characters 15 through 20 of this result,
		/// counting from 0.
		/// </summary>
		internal static object DecodeText145()
		{
			return textEncoding.GetString((byte[])EncryptedData, 20082, 56);
		}

		/// <summary>
		/// Reads 62 bytes from 17562, giving 31 characters. DecodeText249's 22 bytes start 30 bytes
		/// in, so it returns characters 15 through 25 of this result.
		/// </summary>
		internal static object DecodeText146()
		{
			return textEncoding.GetString((byte[])EncryptedData, 17562, 62);
		}

		/// <summary>
		/// Reads 60 bytes from 15556, giving 30 characters. DecodeText250 reads the last 24 of
		/// these bytes, starting 36 bytes in, so it returns the final 12 characters.
		/// </summary>
		internal static object DecodeText147()
		{
			return textEncoding.GetString((byte[])EncryptedData, 15556, 60);
		}

		/// <summary>
		/// Reads 22 bytes at 53096, giving 11 characters.
		/// </summary>
		internal static object DecodeText148()
		{
			return textEncoding.GetString((byte[])EncryptedData, 53096, 22);
		}

		/// <summary>
		/// Reads 30 bytes at 13932, giving 15 characters.
		/// </summary>
		internal static object DecodeText149()
		{
			return textEncoding.GetString((byte[])EncryptedData, 13932, 30);
		}

		/// <summary>
		/// Reads 38 bytes at 13374, giving 19 characters.
		/// </summary>
		internal static object DecodeText150()
		{
			return textEncoding.GetString((byte[])EncryptedData, 13374, 38);
		}

		/// <summary>
		/// Reads 28 bytes at 12946, giving 14 characters.
		/// </summary>
		internal static object DecodeText151()
		{
			return textEncoding.GetString((byte[])EncryptedData, 12946, 28);
		}

		/// <summary>
		/// Reads 20 bytes at 11984, giving 10 characters.
		/// </summary>
		internal static object DecodeText152()
		{
			return textEncoding.GetString((byte[])EncryptedData, 11984, 20);
		}

		/// <summary>
		/// Reads 32 bytes at 11512, giving 16 characters.
		/// </summary>
		internal static object DecodeText153()
		{
			return textEncoding.GetString((byte[])EncryptedData, 11512, 32);
		}

		/// <summary>
		/// Its 6 bytes from 4946 lie 44 bytes into DecodeText166's range from 4902, so they equal
		/// characters 22 through 24 of that result.
		/// </summary>
		internal static object DecodeText154()
		{
			return textEncoding.GetString((byte[])EncryptedData, 4946, 6);
		}

		/// <summary>
		/// Reads 24 bytes at 10696, giving 12 characters.
		/// </summary>
		internal static object DecodeText155()
		{
			return textEncoding.GetString((byte[])EncryptedData, 10696, 24);
		}

		/// <summary>
		/// Reads 16 bytes at 10232, giving 8 characters.
		/// </summary>
		internal static object DecodeText156()
		{
			return textEncoding.GetString((byte[])EncryptedData, 10232, 16);
		}

		/// <summary>
		/// Reads 28 bytes at 61222, giving 14 characters.
		/// </summary>
		internal static object DecodeText157()
		{
			return textEncoding.GetString((byte[])EncryptedData, 61222, 28);
		}

		/// <summary>
		/// Reads 4 bytes from 2318, ending at 2321 together with DecodeText168, so these 2
		/// characters are the last 2 of that result.
		/// </summary>
		internal static object DecodeText158()
		{
			return textEncoding.GetString((byte[])EncryptedData, 2318, 4);
		}

		/// <summary>
		/// Reads 42 bytes at 8958, giving 21 characters.
		/// </summary>
		internal static object DecodeText159()
		{
			return textEncoding.GetString((byte[])EncryptedData, 8958, 42);
		}

		/// <summary>
		/// Reads 20 bytes at 7960, giving 10 characters.
		/// </summary>
		internal static object DecodeText160()
		{
			return textEncoding.GetString((byte[])EncryptedData, 7960, 20);
		}

		/// <summary>
		/// Reads 46 bytes from 18526, ending at 18571, just before DecodeText063 starts.
		/// </summary>
		internal static object DecodeText161()
		{
			return textEncoding.GetString((byte[])EncryptedData, 18526, 46);
		}

		/// <summary>
		/// Reads 8 bytes at 6584, giving 4 characters.
		/// </summary>
		internal static object DecodeText162()
		{
			return textEncoding.GetString((byte[])EncryptedData, 6584, 8);
		}

		/// <summary>
		/// Reads 24 bytes at 6528, giving 12 characters.
		/// </summary>
		internal static object DecodeText163()
		{
			return textEncoding.GetString((byte[])EncryptedData, 6528, 24);
		}

		/// <summary>
		/// Reads 14 bytes at 5902, giving 7 characters.
		/// </summary>
		internal static object DecodeText164()
		{
			return textEncoding.GetString((byte[])EncryptedData, 5902, 14);
		}

		/// <summary>
		/// Reads 36 bytes at 5414, giving 18 characters.
		/// </summary>
		internal static object DecodeText165()
		{
			return textEncoding.GetString((byte[])EncryptedData, 5414, 36);
		}

		/// <summary>
		/// Reads 84 bytes from 4902, giving 42 characters. DecodeText154 reads 6 bytes from inside
		/// this range.
		/// </summary>
		internal static object DecodeText166()
		{
			return textEncoding.GetString((byte[])EncryptedData, 4902, 84);
		}

		/// <summary>
		/// Reads 32 bytes at 41982, giving 16 characters.
		/// </summary>
		internal static object DecodeText167()
		{
			return textEncoding.GetString((byte[])EncryptedData, 41982, 32);
		}

		/// <summary>
		/// Reads 44 bytes from 2278, giving 22 characters. DecodeText158 reads the last 4 of these
		/// bytes.
		/// </summary>
		internal static object DecodeText168()
		{
			return textEncoding.GetString((byte[])EncryptedData, 2278, 44);
		}

		/// <summary>
		/// Reads 38 bytes at 1264, giving 19 characters.
		/// </summary>
		internal static object DecodeText169()
		{
			return textEncoding.GetString((byte[])EncryptedData, 1264, 38);
		}

		/// <summary>
		/// Reads 38 bytes from 430, ending at 467, so DecodeText113's range picks up at 468.
		/// </summary>
		internal static object DecodeText170()
		{
			return textEncoding.GetString((byte[])EncryptedData, 430, 38);
		}

		/// <summary>
		/// Reads 26 bytes at 39216, giving 13 characters.
		/// </summary>
		internal static object DecodeText171()
		{
			return textEncoding.GetString((byte[])EncryptedData, 39216, 26);
		}

		/// <summary>
		/// Reads 16 bytes at 49828, giving 8 characters.
		/// </summary>
		internal static object DecodeText172()
		{
			return textEncoding.GetString((byte[])EncryptedData, 49828, 16);
		}

		/// <summary>
		/// Has the highest range among the scattered accessors: 32 bytes from 85476, ending at
		/// 85507. DecodeText244 covers the 14 bytes just before it.
		/// </summary>
		internal static object DecodeText173()
		{
			return textEncoding.GetString((byte[])EncryptedData, 85476, 32);
		}

		/// <summary>
		/// Reads 28 bytes at 85026, giving 14 characters.
		/// </summary>
		internal static object DecodeText174()
		{
			return textEncoding.GetString((byte[])EncryptedData, 85026, 28);
		}

		/// <summary>
		/// Reads 26 bytes at 84298, giving 13 characters.
		/// </summary>
		internal static object DecodeText175()
		{
			return textEncoding.GetString((byte[])EncryptedData, 84298, 26);
		}

		/// <summary>
		/// Reads 34 bytes from 28828, just after DecodeText190's 24 bytes from 28804.
		/// </summary>
		internal static object DecodeText176()
		{
			return textEncoding.GetString((byte[])EncryptedData, 28828, 34);
		}

		/// <summary>
		/// Reads 32 bytes at 37514, giving 16 characters.
		/// </summary>
		internal static object DecodeText177()
		{
			return textEncoding.GetString((byte[])EncryptedData, 37514, 32);
		}

		/// <summary>
		/// Reads 48 bytes at 82724, giving 24 characters.
		/// </summary>
		internal static object DecodeText178()
		{
			return textEncoding.GetString((byte[])EncryptedData, 82724, 48);
		}

		/// <summary>
		/// Reads 30 bytes at 81508, giving 15 characters.
		/// </summary>
		internal static object DecodeText179()
		{
			return textEncoding.GetString((byte[])EncryptedData, 81508, 30);
		}

		/// <summary>
		/// Reads 38 bytes at 80880, giving 19 characters.
		/// </summary>
		internal static object DecodeText180()
		{
			return textEncoding.GetString((byte[])EncryptedData, 80880, 38);
		}

		/// <summary>
		/// Reads 32 bytes at 79940, giving 16 characters.
		/// </summary>
		internal static object DecodeText181()
		{
			return textEncoding.GetString((byte[])EncryptedData, 79940, 32);
		}

		/// <summary>
		/// Reads 20 bytes at 79192, giving 10 characters.
		/// </summary>
		internal static object DecodeText182()
		{
			return textEncoding.GetString((byte[])EncryptedData, 79192, 20);
		}

		/// <summary>
		/// Reads 38 bytes at 78966, giving 19 characters.
		/// </summary>
		internal static object DecodeText183()
		{
			return textEncoding.GetString((byte[])EncryptedData, 78966, 38);
		}

		/// <summary>
		/// Reads 40 bytes at 78062, giving 20 characters.
		/// </summary>
		internal static object DecodeText184()
		{
			return textEncoding.GetString((byte[])EncryptedData, 78062, 40);
		}

		/// <summary>
		/// Reads 20 bytes at 77120, giving 10 characters.
		/// </summary>
		internal static object DecodeText185()
		{
			return textEncoding.GetString((byte[])EncryptedData, 77120, 20);
		}

		/// <summary>
		/// Reads 8 bytes at 15538, giving 4 characters.
		/// </summary>
		internal static object DecodeText186()
		{
			return textEncoding.GetString((byte[])EncryptedData, 15538, 8);
		}

		/// <summary>
		/// Reads 30 bytes at 76326, giving 15 characters.
		/// </summary>
		internal static object DecodeText187()
		{
			return textEncoding.GetString((byte[])EncryptedData, 76326, 30);
		}

		/// <summary>
		/// Reads 46 bytes at 30616, giving 23 characters.
		/// </summary>
		internal static object DecodeText188()
		{
			return textEncoding.GetString((byte[])EncryptedData, 30616, 46);
		}

		/// <summary>
		/// Reads 34 bytes at 29468, giving 17 characters.
		/// </summary>
		internal static object DecodeText189()
		{
			return textEncoding.GetString((byte[])EncryptedData, 29468, 34);
		}

		/// <summary>
		/// Reads 24 bytes from 28804, ending at 28827, directly before DecodeText176.
		/// </summary>
		internal static object DecodeText190()
		{
			return textEncoding.GetString((byte[])EncryptedData, 28804, 24);
		}

		/// <summary>
		/// Reads 36 bytes at 75658, giving 18 characters.
		/// </summary>
		internal static object DecodeText191()
		{
			return textEncoding.GetString((byte[])EncryptedData, 75658, 36);
		}

		/// <summary>
		/// Reads 28 bytes at 74918, giving 14 characters.
		/// </summary>
		internal static object DecodeText192()
		{
			return textEncoding.GetString((byte[])EncryptedData, 74918, 28);
		}

		/// <summary>
		/// Reads 40 bytes at 74308, giving 20 characters.
		/// </summary>
		internal static object DecodeText193()
		{
			return textEncoding.GetString((byte[])EncryptedData, 74308, 40);
		}

		/// <summary>
		/// Reads 34 bytes at 73422, giving 17 characters.
		/// </summary>
		internal static object DecodeText194()
		{
			return textEncoding.GetString((byte[])EncryptedData, 73422, 34);
		}

		/// <summary>
		/// Reads 26 bytes at 72952, giving 13 characters.
		/// </summary>
		internal static object DecodeText195()
		{
			return textEncoding.GetString((byte[])EncryptedData, 72952, 26);
		}

		/// <summary>
		/// Reads 38 bytes at 71852, giving 19 characters.
		/// </summary>
		internal static object DecodeText196()
		{
			return textEncoding.GetString((byte[])EncryptedData, 71852, 38);
		}

		/// <summary>
		/// Reads 42 bytes at 70838, giving 21 characters.
		/// </summary>
		internal static object DecodeText197()
		{
			return textEncoding.GetString((byte[])EncryptedData, 70838, 42);
		}

		/// <summary>
		/// Reads 36 bytes from 44394, beginning on the byte after DecodeText033's range.
		/// </summary>
		internal static object DecodeText198()
		{
			return textEncoding.GetString((byte[])EncryptedData, 44394, 36);
		}

		/// <summary>
		/// Reads 30 bytes at 51314, giving 15 characters.
		/// </summary>
		internal static object DecodeText199()
		{
			return textEncoding.GetString((byte[])EncryptedData, 51314, 30);
		}

		/// <summary>
		/// Reads 50 bytes at 50664, giving 25 characters.
		/// </summary>
		internal static object DecodeText200()
		{
			return textEncoding.GetString((byte[])EncryptedData, 50664, 50);
		}

		/// <summary>
		/// Reads 18 bytes at 49236, giving 9 characters.
		/// </summary>
		internal static object DecodeText201()
		{
			return textEncoding.GetString((byte[])EncryptedData, 49236, 18);
		}

		/// <summary>
		/// Reads 10 bytes at 48488, giving 5 characters.
		/// </summary>
		internal static object DecodeText202()
		{
			return textEncoding.GetString((byte[])EncryptedData, 48488, 10);
		}

		/// <summary>
		/// Reads 28 bytes at 47784, giving 14 characters.
		/// </summary>
		internal static object DecodeText203()
		{
			return textEncoding.GetString((byte[])EncryptedData, 47784, 28);
		}

		/// <summary>
		/// Reads 22 bytes at 47030, giving 11 characters.
		/// </summary>
		internal static object DecodeText204()
		{
			return textEncoding.GetString((byte[])EncryptedData, 47030, 22);
		}

		/// <summary>
		/// Reads 22 bytes at 46616, giving 11 characters.
		/// </summary>
		internal static object DecodeText205()
		{
			return textEncoding.GetString((byte[])EncryptedData, 46616, 22);
		}

		/// <summary>
		/// Reads 4 bytes at 11360, giving 2 characters.
		/// </summary>
		internal static object DecodeText206()
		{
			return textEncoding.GetString((byte[])EncryptedData, 11360, 4);
		}

		/// <summary>
		/// Reads 38 bytes at 45944, giving 19 characters.
		/// </summary>
		internal static object DecodeText207()
		{
			return textEncoding.GetString((byte[])EncryptedData, 45944, 38);
		}

		/// <summary>
		/// Reads 18 bytes from 44880, giving 9 characters. DecodeText016 returns the last 7 of
		/// them.
		/// </summary>
		internal static object DecodeText208()
		{
			return textEncoding.GetString((byte[])EncryptedData, 44880, 18);
		}

		/// <summary>
		/// Reads 18 bytes at 44558, giving 9 characters.
		/// </summary>
		internal static object DecodeText209()
		{
			return textEncoding.GetString((byte[])EncryptedData, 44558, 18);
		}

		/// <summary>
		/// Reads 72 bytes at 50920, giving 36 characters.
		/// </summary>
		internal static object DecodeText210()
		{
			return textEncoding.GetString((byte[])EncryptedData, 50920, 72);
		}

		/// <summary>
		/// Reads 24 bytes at 9116, giving 12 characters.
		/// </summary>
		internal static object DecodeText211()
		{
			return textEncoding.GetString((byte[])EncryptedData, 9116, 24);
		}

		/// <summary>
		/// Reads 26 bytes at 54226, giving 13 characters.
		/// </summary>
		internal static object DecodeText212()
		{
			return textEncoding.GetString((byte[])EncryptedData, 54226, 26);
		}

		/// <summary>
		/// Reads 74 bytes at 53688, giving 37 characters.
		/// </summary>
		internal static object DecodeText213()
		{
			return textEncoding.GetString((byte[])EncryptedData, 53688, 74);
		}

		/// <summary>
		/// Reads 16 bytes at 51800, giving 8 characters.
		/// </summary>
		internal static object DecodeText214()
		{
			return textEncoding.GetString((byte[])EncryptedData, 51800, 16);
		}

		/// <summary>
		/// Reads 20 bytes at 77182, giving 10 characters.
		/// </summary>
		internal static object DecodeText215()
		{
			return textEncoding.GetString((byte[])EncryptedData, 77182, 20);
		}

		/// <summary>
		/// Reads 48 bytes at 69760, giving 24 characters.
		/// </summary>
		internal static object DecodeText216()
		{
			return textEncoding.GetString((byte[])EncryptedData, 69760, 48);
		}

		/// <summary>
		/// Reads 34 bytes at 68862, giving 17 characters.
		/// </summary>
		internal static object DecodeText217()
		{
			return textEncoding.GetString((byte[])EncryptedData, 68862, 34);
		}

		/// <summary>
		/// Reads 20 bytes at 37226, giving 10 characters.
		/// </summary>
		internal static object DecodeText218()
		{
			return textEncoding.GetString((byte[])EncryptedData, 37226, 20);
		}

		/// <summary>
		/// Reads 28 bytes at 67672, giving 14 characters.
		/// </summary>
		internal static object DecodeText219()
		{
			return textEncoding.GetString((byte[])EncryptedData, 67672, 28);
		}

		/// <summary>
		/// Reads 48 bytes at 67140, giving 24 characters.
		/// </summary>
		internal static object DecodeText220()
		{
			return textEncoding.GetString((byte[])EncryptedData, 67140, 48);
		}

		/// <summary>
		/// Reads 28 bytes at 65962, giving 14 characters.
		/// </summary>
		internal static object DecodeText221()
		{
			return textEncoding.GetString((byte[])EncryptedData, 65962, 28);
		}

		/// <summary>
		/// Reads 22 bytes at 70380, giving 11 characters.
		/// </summary>
		internal static object DecodeText222()
		{
			return textEncoding.GetString((byte[])EncryptedData, 70380, 22);
		}

		/// <summary>
		/// Reads 30 bytes at 65486, giving 15 characters.
		/// </summary>
		internal static object DecodeText223()
		{
			return textEncoding.GetString((byte[])EncryptedData, 65486, 30);
		}

		/// <summary>
		/// Reads 34 bytes at 64640, giving 17 characters.
		/// </summary>
		internal static object DecodeText224()
		{
			return textEncoding.GetString((byte[])EncryptedData, 64640, 34);
		}

		/// <summary>
		/// Reads 30 bytes at 63962, giving 15 characters.
		/// </summary>
		internal static object DecodeText225()
		{
			return textEncoding.GetString((byte[])EncryptedData, 63962, 30);
		}

		/// <summary>
		/// Reads 18 bytes from 63310, ending at 63327, so DecodeText105's range starts on the next
		/// byte.
		/// </summary>
		internal static object DecodeText226()
		{
			return textEncoding.GetString((byte[])EncryptedData, 63310, 18);
		}

		/// <summary>
		/// Reads 16 bytes from 63020, ending right before DecodeText109's start.
		/// </summary>
		internal static object DecodeText227()
		{
			return textEncoding.GetString((byte[])EncryptedData, 63020, 16);
		}

		/// <summary>
		/// Reads 40 bytes at 15102, giving 20 characters.
		/// </summary>
		internal static object DecodeText228()
		{
			return textEncoding.GetString((byte[])EncryptedData, 15102, 40);
		}

		/// <summary>
		/// Reads 34 bytes at 61794, giving 17 characters.
		/// </summary>
		internal static object DecodeText229()
		{
			return textEncoding.GetString((byte[])EncryptedData, 61794, 34);
		}

		/// <summary>
		/// Reads 8 bytes at 2586, giving 4 characters.
		/// </summary>
		internal static object DecodeText230()
		{
			return textEncoding.GetString((byte[])EncryptedData, 2586, 8);
		}

		/// <summary>
		/// Reads 28 bytes at 60820, giving 14 characters.
		/// </summary>
		internal static object DecodeText231()
		{
			return textEncoding.GetString((byte[])EncryptedData, 60820, 28);
		}

		/// <summary>
		/// Reads 28 bytes at 60266, giving 14 characters.
		/// </summary>
		internal static object DecodeText232()
		{
			return textEncoding.GetString((byte[])EncryptedData, 60266, 28);
		}

		/// <summary>
		/// Reads 24 bytes at 59680, giving 12 characters.
		/// </summary>
		internal static object DecodeText233()
		{
			return textEncoding.GetString((byte[])EncryptedData, 59680, 24);
		}

		/// <summary>
		/// Reads 10 bytes at 59268, giving 5 characters.
		/// </summary>
		internal static object DecodeText234()
		{
			return textEncoding.GetString((byte[])EncryptedData, 59268, 10);
		}

		/// <summary>
		/// Reads 18 bytes at 58988, giving 9 characters.
		/// </summary>
		internal static object DecodeText235()
		{
			return textEncoding.GetString((byte[])EncryptedData, 58988, 18);
		}

		/// <summary>
		/// Reads 54 bytes at 74964, giving 27 characters.
		/// </summary>
		internal static object DecodeText236()
		{
			return textEncoding.GetString((byte[])EncryptedData, 74964, 54);
		}

		/// <summary>
		/// Reads 42 bytes at 81246, giving 21 characters.
		/// </summary>
		internal static object DecodeText237()
		{
			return textEncoding.GetString((byte[])EncryptedData, 81246, 42);
		}

		/// <summary>
		/// Reads 36 bytes at 57932, giving 18 characters.
		/// </summary>
		internal static object DecodeText238()
		{
			return textEncoding.GetString((byte[])EncryptedData, 57932, 36);
		}

		/// <summary>
		/// Reads 18 bytes at 56950, giving 9 characters.
		/// </summary>
		internal static object DecodeText239()
		{
			return textEncoding.GetString((byte[])EncryptedData, 56950, 18);
		}

		/// <summary>
		/// Reads 18 bytes from 3114, giving 9 characters. DecodeText241 returns the first 8 of
		/// them.
		/// </summary>
		internal static object DecodeText240()
		{
			return textEncoding.GetString((byte[])EncryptedData, 3114, 18);
		}

		/// <summary>
		/// Starts at the same offset as DecodeText240 but reads 2 fewer bytes, so its result is
		/// that text without the last character.
		/// </summary>
		internal static object DecodeText241()
		{
			return textEncoding.GetString((byte[])EncryptedData, 3114, 16);
		}

		/// <summary>
		/// Reads 14 bytes at 22970, giving 7 characters.
		/// </summary>
		internal static object DecodeText242()
		{
			return textEncoding.GetString((byte[])EncryptedData, 22970, 14);
		}

		/// <summary>
		/// Reads 14 bytes at 2130, giving 7 characters.
		/// </summary>
		internal static object DecodeText243()
		{
			return textEncoding.GetString((byte[])EncryptedData, 2130, 14);
		}

		/// <summary>
		/// Reads 14 bytes from 85462, ending at 85475, one byte before DecodeText173's range
		/// begins.
		/// </summary>
		internal static object DecodeText244()
		{
			return textEncoding.GetString((byte[])EncryptedData, 85462, 14);
		}

		/// <summary>
		/// Reads 14 bytes at 1768, giving 7 characters.
		/// </summary>
		internal static object DecodeText245()
		{
			return textEncoding.GetString((byte[])EncryptedData, 1768, 14);
		}

		/// <summary>
		/// Reads 8 bytes from 22154, giving 4 characters. The first 3 of them are DecodeText136's
		/// result.
		/// </summary>
		internal static object DecodeText246()
		{
			return textEncoding.GetString((byte[])EncryptedData, 22154, 8);
		}

		/// <summary>
		/// Reads 6 bytes at 1024, giving 3 characters.
		/// </summary>
		internal static object DecodeText247()
		{
			return textEncoding.GetString((byte[])EncryptedData, 1024, 6);
		}

		/// <summary>
		/// Reads 44 bytes at 70666, giving 22 characters.
		/// </summary>
		internal static object DecodeText248()
		{
			return textEncoding.GetString((byte[])EncryptedData, 70666, 44);
		}

		/// <summary>
		/// Reads 22 bytes from 17592, which lie inside DecodeText146's range.
		/// </summary>
		internal static object DecodeText249()
		{
			return textEncoding.GetString((byte[])EncryptedData, 17592, 22);
		}

		/// <summary>
		/// Reads 24 bytes from 15592, the tail of DecodeText147's range.
		/// </summary>
		internal static object DecodeText250()
		{
			return textEncoding.GetString((byte[])EncryptedData, 15592, 24);
		}

		/// <summary>
		/// Reads 72 bytes at 83422, giving 36 characters.
		/// </summary>
		internal static object DecodeText251()
		{
			return textEncoding.GetString((byte[])EncryptedData, 83422, 72);
		}

		/// <summary>
		/// Reads 12 bytes from 20112, which lie inside DecodeText145's range.
		/// </summary>
		internal static object DecodeText252()
		{
			return textEncoding.GetString((byte[])EncryptedData, 20112, 12);
		}

		/// <summary>
		/// Reads 30 bytes at 81398, giving 15 characters.
		/// </summary>
		internal static object DecodeText253()
		{
			return textEncoding.GetString((byte[])EncryptedData, 81398, 30);
		}

		/// <summary>
		/// Reads 22 bytes at 35520, giving 11 characters.
		/// </summary>
		internal static object DecodeText254()
		{
			return textEncoding.GetString((byte[])EncryptedData, 35520, 22);
		}

		/// <summary>
		/// Reads 34 bytes at 80206, giving 17 characters.
		/// </summary>
		internal static object DecodeText255()
		{
			return textEncoding.GetString((byte[])EncryptedData, 80206, 34);
		}

		/// <summary>
		/// Reads 36 bytes from 41346, beginning on the byte after DecodeText036 ends.
		/// </summary>
		internal static object DecodeText256()
		{
			return textEncoding.GetString((byte[])EncryptedData, 41346, 36);
		}

		/// <summary>
		/// Reads 6 bytes at 3808, giving 3 characters.
		/// </summary>
		internal static object DecodeText257()
		{
			return textEncoding.GetString((byte[])EncryptedData, 3808, 6);
		}

		/// <summary>
		/// Reads 38 bytes at 40502, giving 19 characters.
		/// </summary>
		internal static object DecodeText258()
		{
			return textEncoding.GetString((byte[])EncryptedData, 40502, 38);
		}

		/// <summary>
		/// Reads 8 bytes at 3232, giving 4 characters.
		/// </summary>
		internal static object DecodeText259()
		{
			return textEncoding.GetString((byte[])EncryptedData, 3232, 8);
		}

		/// <summary>
		/// Reads 38 bytes at 79234, giving 19 characters.
		/// </summary>
		internal static object DecodeText260()
		{
			return textEncoding.GetString((byte[])EncryptedData, 79234, 38);
		}

		/// <summary>
		/// Reads 8 bytes at 20064, giving 4 characters.
		/// </summary>
		internal static object DecodeText261()
		{
			return textEncoding.GetString((byte[])EncryptedData, 20064, 8);
		}

		/// <summary>
		/// Reads 74 bytes from 76878, giving 37 characters. DecodeText263 returns the first 31 of
		/// them.
		/// </summary>
		internal static object DecodeText262()
		{
			return textEncoding.GetString((byte[])EncryptedData, 76878, 74);
		}

		/// <summary>
		/// Reads 62 bytes from the same start as DecodeText262, so its result is that text without
		/// its last 6 characters.
		/// </summary>
		internal static object DecodeText263()
		{
			return textEncoding.GetString((byte[])EncryptedData, 76878, 62);
		}

		/// <summary>
		/// Reads 54 bytes at 73972, giving 27 characters.
		/// </summary>
		internal static object DecodeText264()
		{
			return textEncoding.GetString((byte[])EncryptedData, 73972, 54);
		}

		/// <summary>
		/// Reads 38 bytes at 73002, giving 19 characters.
		/// </summary>
		internal static object DecodeText265()
		{
			return textEncoding.GetString((byte[])EncryptedData, 73002, 38);
		}

		/// <summary>
		/// Reads 34 bytes at 71790, giving 17 characters.
		/// </summary>
		internal static object DecodeText266()
		{
			return textEncoding.GetString((byte[])EncryptedData, 71790, 34);
		}

		/// <summary>
		/// Reads 22 bytes at 26126, giving 11 characters. This is the last of the scattered ranges;
		/// the next accessor jumps to 193798.
		/// </summary>
		internal static object DecodeText267()
		{
			return textEncoding.GetString((byte[])EncryptedData, 26126, 22);
		}

		/// <summary>
		/// Opens a packed run. From here on every accessor reads 20 bytes, which give 10
		/// characters, and each offset is the previous one plus 20. The accessor at position k in
		/// the run, counting from 0, therefore starts at 193798 + 20·k. The number in the method
		/// name plays no part in that sum.
		/// </summary>
		internal static object DecodeText270()
		{
			return textEncoding.GetString((byte[])EncryptedData, 193798, 20);
		}

		/// <summary>
		/// This is position 1 of the run, so it starts at 193798 + 20 = 193818, even though the
		/// name jumps from 270 to 295.
		/// </summary>
		internal static object DecodeText295()
		{
			return textEncoding.GetString((byte[])EncryptedData, 193818, 20);
		}

		internal static object DecodeText323()
		{
			return textEncoding.GetString((byte[])EncryptedData, 193838, 20);
		}

		internal static object DecodeText344()
		{
			return textEncoding.GetString((byte[])EncryptedData, 193858, 20);
		}

		internal static object DecodeText350()
		{
			return textEncoding.GetString((byte[])EncryptedData, 193878, 20);
		}

		internal static object DecodeText351()
		{
			return textEncoding.GetString((byte[])EncryptedData, 193898, 20);
		}

		internal static object DecodeText365()
		{
			return textEncoding.GetString((byte[])EncryptedData, 193918, 20);
		}

		internal static object DecodeText372()
		{
			return textEncoding.GetString((byte[])EncryptedData, 193938, 20);
		}

		internal static object DecodeText373()
		{
			return textEncoding.GetString((byte[])EncryptedData, 193958, 20);
		}

		internal static object DecodeText390()
		{
			return textEncoding.GetString((byte[])EncryptedData, 193978, 20);
		}

		/// <summary>
		/// This is position 10, so it starts at 193798 + 200 = 193998.
		/// </summary>
		internal static object DecodeText391()
		{
			return textEncoding.GetString((byte[])EncryptedData, 193998, 20);
		}

		internal static object DecodeText392()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194018, 20);
		}

		internal static object DecodeText393()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194038, 20);
		}

		internal static object DecodeText394()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194058, 20);
		}

		internal static object DecodeText395()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194078, 20);
		}

		internal static object DecodeText396()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194098, 20);
		}

		internal static object DecodeText397()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194118, 20);
		}

		internal static object DecodeText398()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194138, 20);
		}

		internal static object DecodeText399()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194158, 20);
		}

		internal static object DecodeText400()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194178, 20);
		}

		/// <summary>
		/// This is position 20, so it starts at 193798 + 400 = 194198.
		/// </summary>
		internal static object DecodeText401()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194198, 20);
		}

		internal static object DecodeText402()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194218, 20);
		}

		internal static object DecodeText403()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194238, 20);
		}

		internal static object DecodeText404()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194258, 20);
		}

		internal static object DecodeText405()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194278, 20);
		}

		internal static object DecodeText406()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194298, 20);
		}

		internal static object DecodeText407()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194318, 20);
		}

		internal static object DecodeText408()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194338, 20);
		}

		internal static object DecodeText409()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194358, 20);
		}

		internal static object DecodeText410()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194378, 20);
		}

		/// <summary>
		/// This is position 30, so 193798 + 600 gives offset 194398.
		/// </summary>
		internal static object DecodeText411()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194398, 20);
		}

		internal static object DecodeText412()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194418, 20);
		}

		internal static object DecodeText413()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194438, 20);
		}

		internal static object DecodeText414()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194458, 20);
		}

		internal static object DecodeText415()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194478, 20);
		}

		internal static object DecodeText416()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194498, 20);
		}

		internal static object DecodeText417()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194518, 20);
		}

		internal static object DecodeText418()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194538, 20);
		}

		internal static object DecodeText419()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194558, 20);
		}

		internal static object DecodeText420()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194578, 20);
		}

		/// <summary>
		/// This is position 40, so it starts at 194598.
		/// </summary>
		internal static object DecodeText421()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194598, 20);
		}

		internal static object DecodeText422()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194618, 20);
		}

		internal static object DecodeText423()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194638, 20);
		}

		internal static object DecodeText424()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194658, 20);
		}

		internal static object DecodeText425()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194678, 20);
		}

		internal static object DecodeText426()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194698, 20);
		}

		/// <summary>
		/// The name jumps from 426 to 459 but the offset does not: this is position 46, so it
		/// starts at 193798 + 920 = 194718, right after DecodeText426's range.
		/// </summary>
		internal static object DecodeText459()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194718, 20);
		}

		internal static object DecodeText460()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194738, 20);
		}

		internal static object DecodeText520()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194758, 20);
		}

		internal static object DecodeText533()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194778, 20);
		}

		/// <summary>
		/// This is position 50, so it starts at 193798 + 1000 = 194798.
		/// </summary>
		internal static object DecodeText534()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194798, 20);
		}

		internal static object DecodeText535()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194818, 20);
		}

		internal static object DecodeText538()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194838, 20);
		}

		internal static object DecodeText539()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194858, 20);
		}

		internal static object DecodeText560()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194878, 20);
		}

		internal static object DecodeText561()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194898, 20);
		}

		internal static object DecodeText562()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194918, 20);
		}

		internal static object DecodeText564()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194938, 20);
		}

		internal static object DecodeText567()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194958, 20);
		}

		internal static object DecodeText588()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194978, 20);
		}

		/// <summary>
		/// This is position 60, so it starts at 194998.
		/// </summary>
		internal static object DecodeText589()
		{
			return textEncoding.GetString((byte[])EncryptedData, 194998, 20);
		}

		internal static object DecodeText590()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195018, 20);
		}

		internal static object DecodeText591()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195038, 20);
		}

		internal static object DecodeText592()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195058, 20);
		}

		internal static object DecodeText593()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195078, 20);
		}

		internal static object DecodeText594()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195098, 20);
		}

		internal static object DecodeText595()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195118, 20);
		}

		internal static object DecodeText596()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195138, 20);
		}

		internal static object DecodeText597()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195158, 20);
		}

		internal static object DecodeText598()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195178, 20);
		}

		/// <summary>
		/// This is position 70, so 193798 + 1400 gives 195198.
		/// </summary>
		internal static object DecodeText599()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195198, 20);
		}

		internal static object DecodeText600()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195218, 20);
		}

		internal static object DecodeText601()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195238, 20);
		}

		internal static object DecodeText602()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195258, 20);
		}

		internal static object DecodeText603()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195278, 20);
		}

		internal static object DecodeText604()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195298, 20);
		}

		internal static object DecodeText605()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195318, 20);
		}

		internal static object DecodeText606()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195338, 20);
		}

		internal static object DecodeText607()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195358, 20);
		}

		internal static object DecodeText608()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195378, 20);
		}

		/// <summary>
		/// This is position 80, so it starts at 195398.
		/// </summary>
		internal static object DecodeText609()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195398, 20);
		}

		internal static object DecodeText610()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195418, 20);
		}

		internal static object DecodeText611()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195438, 20);
		}

		internal static object DecodeText612()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195458, 20);
		}

		internal static object DecodeText613()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195478, 20);
		}

		internal static object DecodeText614()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195498, 20);
		}

		internal static object DecodeText615()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195518, 20);
		}

		internal static object DecodeText616()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195538, 20);
		}

		internal static object DecodeText617()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195558, 20);
		}

		internal static object DecodeText618()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195578, 20);
		}

		/// <summary>
		/// This is position 90, so it starts at 195598 and covers bytes up to 195617.
		/// </summary>
		internal static object DecodeText619()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195598, 20);
		}

		internal static object DecodeText620()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195618, 20);
		}

		internal static object DecodeText621()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195638, 20);
		}

		internal static object DecodeText622()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195658, 20);
		}

		internal static object DecodeText623()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195678, 20);
		}

		internal static object DecodeText624()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195698, 20);
		}

		internal static object DecodeText625()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195718, 20);
		}

		internal static object DecodeText626()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195738, 20);
		}

		internal static object DecodeText627()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195758, 20);
		}

		internal static object DecodeText628()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195778, 20);
		}

		/// <summary>
		/// This is position 100, so 193798 + 2000 gives 195798.
		/// </summary>
		internal static object DecodeText629()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195798, 20);
		}

		internal static object DecodeText630()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195818, 20);
		}

		internal static object DecodeText631()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195838, 20);
		}

		internal static object DecodeText632()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195858, 20);
		}

		internal static object DecodeText633()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195878, 20);
		}

		internal static object DecodeText634()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195898, 20);
		}

		internal static object DecodeText635()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195918, 20);
		}

		internal static object DecodeText636()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195938, 20);
		}

		internal static object DecodeText637()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195958, 20);
		}

		internal static object DecodeText638()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195978, 20);
		}

		/// <summary>
		/// This is position 110, so it starts at 195998.
		/// </summary>
		internal static object DecodeText639()
		{
			return textEncoding.GetString((byte[])EncryptedData, 195998, 20);
		}

		internal static object DecodeText640()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196018, 20);
		}

		internal static object DecodeText641()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196038, 20);
		}

		internal static object DecodeText642()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196058, 20);
		}

		internal static object DecodeText643()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196078, 20);
		}

		internal static object DecodeText644()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196098, 20);
		}

		internal static object DecodeText645()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196118, 20);
		}

		internal static object DecodeText646()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196138, 20);
		}

		internal static object DecodeText647()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196158, 20);
		}

		internal static object DecodeText648()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196178, 20);
		}

		/// <summary>
		/// This is position 120, so it starts at 196198.
		/// </summary>
		internal static object DecodeText649()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196198, 20);
		}

		internal static object DecodeText650()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196218, 20);
		}

		internal static object DecodeText651()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196238, 20);
		}

		internal static object DecodeText652()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196258, 20);
		}

		internal static object DecodeText653()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196278, 20);
		}

		internal static object DecodeText654()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196298, 20);
		}

		internal static object DecodeText655()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196318, 20);
		}

		internal static object DecodeText656()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196338, 20);
		}

		internal static object DecodeText657()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196358, 20);
		}

		internal static object DecodeText658()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196378, 20);
		}

		/// <summary>
		/// This is position 130, so it starts at 196398.
		/// </summary>
		internal static object DecodeText659()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196398, 20);
		}

		internal static object DecodeText660()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196418, 20);
		}

		internal static object DecodeText661()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196438, 20);
		}

		internal static object DecodeText662()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196458, 20);
		}

		internal static object DecodeText663()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196478, 20);
		}

		internal static object DecodeText664()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196498, 20);
		}

		internal static object DecodeText665()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196518, 20);
		}

		internal static object DecodeText666()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196538, 20);
		}

		internal static object DecodeText667()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196558, 20);
		}

		internal static object DecodeText668()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196578, 20);
		}

		/// <summary>
		/// This is position 140, so 193798 + 2800 gives 196598.
		/// </summary>
		internal static object DecodeText669()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196598, 20);
		}

		internal static object DecodeText670()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196618, 20);
		}

		internal static object DecodeText671()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196638, 20);
		}

		/// <summary>
		/// The name skips 672 through 678, yet this is position 143 and starts at 196658, directly
		/// after DecodeText671's bytes.
		/// </summary>
		internal static object DecodeText679()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196658, 20);
		}

		internal static object DecodeText680()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196678, 20);
		}

		internal static object DecodeText681()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196698, 20);
		}

		internal static object DecodeText682()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196718, 20);
		}

		internal static object DecodeText683()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196738, 20);
		}

		internal static object DecodeText684()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196758, 20);
		}

		internal static object DecodeText685()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196778, 20);
		}

		/// <summary>
		/// This is position 150, so it starts at 193798 + 3000 = 196798.
		/// </summary>
		internal static object DecodeText686()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196798, 20);
		}

		internal static object DecodeText687()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196818, 20);
		}

		internal static object DecodeText688()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196838, 20);
		}

		internal static object DecodeText689()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196858, 20);
		}

		internal static object DecodeText690()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196878, 20);
		}

		internal static object DecodeText691()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196898, 20);
		}

		internal static object DecodeText692()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196918, 20);
		}

		internal static object DecodeText693()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196938, 20);
		}

		internal static object DecodeText694()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196958, 20);
		}

		internal static object DecodeText695()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196978, 20);
		}

		/// <summary>
		/// This is position 160, so it starts at 196998.
		/// </summary>
		internal static object DecodeText696()
		{
			return textEncoding.GetString((byte[])EncryptedData, 196998, 20);
		}

		internal static object DecodeText697()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197018, 20);
		}

		internal static object DecodeText698()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197038, 20);
		}

		internal static object DecodeText699()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197058, 20);
		}

		internal static object DecodeText700()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197078, 20);
		}

		internal static object DecodeText701()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197098, 20);
		}

		internal static object DecodeText702()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197118, 20);
		}

		internal static object DecodeText703()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197138, 20);
		}

		internal static object DecodeText704()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197158, 20);
		}

		internal static object DecodeText705()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197178, 20);
		}

		/// <summary>
		/// This is position 170, so it starts at 197198.
		/// </summary>
		internal static object DecodeText706()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197198, 20);
		}

		internal static object DecodeText707()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197218, 20);
		}

		internal static object DecodeText708()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197238, 20);
		}

		internal static object DecodeText709()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197258, 20);
		}

		internal static object DecodeText710()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197278, 20);
		}

		internal static object DecodeText711()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197298, 20);
		}

		internal static object DecodeText712()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197318, 20);
		}

		internal static object DecodeText713()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197338, 20);
		}

		internal static object DecodeText714()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197358, 20);
		}

		internal static object DecodeText715()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197378, 20);
		}

		/// <summary>
		/// This is position 180, so 193798 + 3600 gives 197398.
		/// </summary>
		internal static object DecodeText716()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197398, 20);
		}

		internal static object DecodeText717()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197418, 20);
		}

		internal static object DecodeText718()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197438, 20);
		}

		internal static object DecodeText719()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197458, 20);
		}

		internal static object DecodeText720()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197478, 20);
		}

		internal static object DecodeText721()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197498, 20);
		}

		internal static object DecodeText722()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197518, 20);
		}

		internal static object DecodeText723()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197538, 20);
		}

		internal static object DecodeText724()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197558, 20);
		}

		internal static object DecodeText725()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197578, 20);
		}

		/// <summary>
		/// This is position 190, so it starts at 197598.
		/// </summary>
		internal static object DecodeText726()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197598, 20);
		}

		internal static object DecodeText727()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197618, 20);
		}

		internal static object DecodeText728()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197638, 20);
		}

		internal static object DecodeText729()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197658, 20);
		}

		internal static object DecodeText730()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197678, 20);
		}

		internal static object DecodeText731()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197698, 20);
		}

		internal static object DecodeText732()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197718, 20);
		}

		internal static object DecodeText733()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197738, 20);
		}

		internal static object DecodeText734()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197758, 20);
		}

		internal static object DecodeText735()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197778, 20);
		}

		/// <summary>
		/// This is position 200, so 193798 + 4000 gives 197798.
		/// </summary>
		internal static object DecodeText736()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197798, 20);
		}

		internal static object DecodeText737()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197818, 20);
		}

		internal static object DecodeText738()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197838, 20);
		}

		internal static object DecodeText739()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197858, 20);
		}

		internal static object DecodeText740()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197878, 20);
		}

		internal static object DecodeText741()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197898, 20);
		}

		internal static object DecodeText742()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197918, 20);
		}

		internal static object DecodeText743()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197938, 20);
		}

		internal static object DecodeText744()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197958, 20);
		}

		internal static object DecodeText745()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197978, 20);
		}

		/// <summary>
		/// This is position 210, so it starts at 197998.
		/// </summary>
		internal static object DecodeText746()
		{
			return textEncoding.GetString((byte[])EncryptedData, 197998, 20);
		}

		internal static object DecodeText747()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198018, 20);
		}

		internal static object DecodeText748()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198038, 20);
		}

		internal static object DecodeText749()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198058, 20);
		}

		internal static object DecodeText750()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198078, 20);
		}

		internal static object DecodeText751()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198098, 20);
		}

		internal static object DecodeText752()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198118, 20);
		}

		internal static object DecodeText753()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198138, 20);
		}

		internal static object DecodeText754()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198158, 20);
		}

		internal static object DecodeText755()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198178, 20);
		}

		/// <summary>
		/// This is position 220, so it starts at 198198.
		/// </summary>
		internal static object DecodeText756()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198198, 20);
		}

		internal static object DecodeText757()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198218, 20);
		}

		internal static object DecodeText758()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198238, 20);
		}

		internal static object DecodeText759()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198258, 20);
		}

		internal static object DecodeText760()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198278, 20);
		}

		internal static object DecodeText761()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198298, 20);
		}

		internal static object DecodeText762()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198318, 20);
		}

		internal static object DecodeText763()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198338, 20);
		}

		internal static object DecodeText764()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198358, 20);
		}

		internal static object DecodeText765()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198378, 20);
		}

		/// <summary>
		/// This is position 230, so it starts at 198398.
		/// </summary>
		internal static object DecodeText766()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198398, 20);
		}

		internal static object DecodeText767()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198418, 20);
		}

		internal static object DecodeText768()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198438, 20);
		}

		internal static object DecodeText769()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198458, 20);
		}

		internal static object DecodeText770()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198478, 20);
		}

		internal static object DecodeText771()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198498, 20);
		}

		/// <summary>
		/// There is no DecodeText772 between this and DecodeText771, and no byte gap either:
		/// position 236 starts at 198518.
		/// </summary>
		internal static object DecodeText773()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198518, 20);
		}

		internal static object DecodeText774()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198538, 20);
		}

		internal static object DecodeText788()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198558, 20);
		}

		internal static object DecodeText798()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198578, 20);
		}

		/// <summary>
		/// The name jumps from 798 to 833; as position 240 this still starts 20 bytes after the
		/// previous accessor, at 198598.
		/// </summary>
		internal static object DecodeText833()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198598, 20);
		}

		internal static object DecodeText834()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198618, 20);
		}

		internal static object DecodeText835()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198638, 20);
		}

		internal static object DecodeText836()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198658, 20);
		}

		internal static object DecodeText837()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198678, 20);
		}

		internal static object DecodeText838()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198698, 20);
		}

		internal static object DecodeText839()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198718, 20);
		}

		internal static object DecodeText840()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198738, 20);
		}

		internal static object DecodeText841()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198758, 20);
		}

		internal static object DecodeText842()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198778, 20);
		}

		/// <summary>
		/// This is position 250, so 193798 + 5000 gives 198798.
		/// </summary>
		internal static object DecodeText843()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198798, 20);
		}

		internal static object DecodeText844()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198818, 20);
		}

		internal static object DecodeText845()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198838, 20);
		}

		internal static object DecodeText846()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198858, 20);
		}

		internal static object DecodeText847()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198878, 20);
		}

		internal static object DecodeText848()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198898, 20);
		}

		internal static object DecodeText849()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198918, 20);
		}

		internal static object DecodeText850()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198938, 20);
		}

		internal static object DecodeText851()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198958, 20);
		}

		internal static object DecodeText852()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198978, 20);
		}

		/// <summary>
		/// This is position 260, so it starts at 198998.
		/// </summary>
		internal static object DecodeText853()
		{
			return textEncoding.GetString((byte[])EncryptedData, 198998, 20);
		}

		internal static object DecodeText854()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199018, 20);
		}

		internal static object DecodeText855()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199038, 20);
		}

		internal static object DecodeText856()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199058, 20);
		}

		internal static object DecodeText857()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199078, 20);
		}

		internal static object DecodeText858()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199098, 20);
		}

		internal static object DecodeText859()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199118, 20);
		}

		internal static object DecodeText860()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199138, 20);
		}

		internal static object DecodeText861()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199158, 20);
		}

		internal static object DecodeText862()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199178, 20);
		}

		/// <summary>
		/// This is position 270, so it starts at 199198.
		/// </summary>
		internal static object DecodeText863()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199198, 20);
		}

		internal static object DecodeText864()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199218, 20);
		}

		internal static object DecodeText865()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199238, 20);
		}

		internal static object DecodeText866()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199258, 20);
		}

		internal static object DecodeText867()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199278, 20);
		}

		internal static object DecodeText868()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199298, 20);
		}

		internal static object DecodeText869()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199318, 20);
		}

		internal static object DecodeText870()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199338, 20);
		}

		internal static object DecodeText871()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199358, 20);
		}

		internal static object DecodeText872()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199378, 20);
		}

		/// <summary>
		/// This is position 280, so it starts at 199398.
		/// </summary>
		internal static object DecodeText873()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199398, 20);
		}

		internal static object DecodeText874()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199418, 20);
		}

		internal static object DecodeText875()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199438, 20);
		}

		internal static object DecodeText876()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199458, 20);
		}

		internal static object DecodeText877()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199478, 20);
		}

		internal static object DecodeText878()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199498, 20);
		}

		internal static object DecodeText879()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199518, 20);
		}

		internal static object DecodeText880()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199538, 20);
		}

		internal static object DecodeText881()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199558, 20);
		}

		internal static object DecodeText882()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199578, 20);
		}

		/// <summary>
		/// This is position 290, so it starts at 199598.
		/// </summary>
		internal static object DecodeText883()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199598, 20);
		}

		internal static object DecodeText884()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199618, 20);
		}

		internal static object DecodeText885()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199638, 20);
		}

		internal static object DecodeText886()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199658, 20);
		}

		internal static object DecodeText887()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199678, 20);
		}

		internal static object DecodeText888()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199698, 20);
		}

		internal static object DecodeText889()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199718, 20);
		}

		internal static object DecodeText890()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199738, 20);
		}

		internal static object DecodeText891()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199758, 20);
		}

		internal static object DecodeText892()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199778, 20);
		}

		/// <summary>
		/// This is position 300, so 193798 + 6000 gives 199798.
		/// </summary>
		internal static object DecodeText893()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199798, 20);
		}

		internal static object DecodeText894()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199818, 20);
		}

		internal static object DecodeText895()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199838, 20);
		}

		internal static object DecodeText896()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199858, 20);
		}

		internal static object DecodeText897()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199878, 20);
		}

		internal static object DecodeText898()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199898, 20);
		}

		internal static object DecodeText899()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199918, 20);
		}

		/// <summary>
		/// The name skips 900 and 901; this is position 307 and starts at 199938.
		/// </summary>
		internal static object DecodeText902()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199938, 20);
		}

		internal static object DecodeText903()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199958, 20);
		}

		internal static object DecodeText904()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199978, 20);
		}

		/// <summary>
		/// This is position 310, so it starts at 199998.
		/// </summary>
		internal static object DecodeText905()
		{
			return textEncoding.GetString((byte[])EncryptedData, 199998, 20);
		}

		internal static object DecodeText906()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200018, 20);
		}

		internal static object DecodeText907()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200038, 20);
		}

		internal static object DecodeText908()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200058, 20);
		}

		internal static object DecodeText909()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200078, 20);
		}

		internal static object DecodeText910()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200098, 20);
		}

		internal static object DecodeText911()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200118, 20);
		}

		internal static object DecodeText912()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200138, 20);
		}

		internal static object DecodeText913()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200158, 20);
		}

		internal static object DecodeText914()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200178, 20);
		}

		/// <summary>
		/// This is position 320, so it starts at 200198.
		/// </summary>
		internal static object DecodeText915()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200198, 20);
		}

		internal static object DecodeText916()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200218, 20);
		}

		internal static object DecodeText917()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200238, 20);
		}

		internal static object DecodeText918()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200258, 20);
		}

		internal static object DecodeText919()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200278, 20);
		}

		internal static object DecodeText920()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200298, 20);
		}

		internal static object DecodeText921()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200318, 20);
		}

		internal static object DecodeText922()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200338, 20);
		}

		/// <summary>
		/// The name jumps from 922 to 982; as position 328 this starts at 193798 + 6560 = 200358.
		/// </summary>
		internal static object DecodeText982()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200358, 20);
		}

		internal static object DecodeText1018()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200378, 20);
		}

		/// <summary>
		/// This is position 330, so it starts at 200398.
		/// </summary>
		internal static object DecodeText1020()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200398, 20);
		}

		internal static object DecodeText1052()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200418, 20);
		}

		/// <summary>
		/// The name jumps to 1165 while the offset moves on by only 20, to 200438, as position 332.
		/// </summary>
		internal static object DecodeText1165()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200438, 20);
		}

		internal static object DecodeText1187()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200458, 20);
		}

		internal static object DecodeText1188()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200478, 20);
		}

		internal static object DecodeText1189()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200498, 20);
		}

		internal static object DecodeText1190()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200518, 20);
		}

		internal static object DecodeText1191()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200538, 20);
		}

		internal static object DecodeText1192()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200558, 20);
		}

		internal static object DecodeText1193()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200578, 20);
		}

		/// <summary>
		/// This is position 340, so it starts at 200598.
		/// </summary>
		internal static object DecodeText1194()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200598, 20);
		}

		internal static object DecodeText1195()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200618, 20);
		}

		internal static object DecodeText1196()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200638, 20);
		}

		internal static object DecodeText1197()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200658, 20);
		}

		/// <summary>
		/// This is position 344, so it starts at 200678 despite the jump in the name from 1197 to
		/// 1241.
		/// </summary>
		internal static object DecodeText1241()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200678, 20);
		}

		internal static object DecodeText1429()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200698, 20);
		}

		internal static object DecodeText1430()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200718, 20);
		}

		internal static object DecodeText1431()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200738, 20);
		}

		internal static object DecodeText1432()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200758, 20);
		}

		internal static object DecodeText1433()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200778, 20);
		}

		/// <summary>
		/// This is position 350, so 193798 + 7000 gives 200798.
		/// </summary>
		internal static object DecodeText1434()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200798, 20);
		}

		internal static object DecodeText1435()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200818, 20);
		}

		internal static object DecodeText1436()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200838, 20);
		}

		internal static object DecodeText1437()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200858, 20);
		}

		internal static object DecodeText1438()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200878, 20);
		}

		internal static object DecodeText1439()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200898, 20);
		}

		internal static object DecodeText1440()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200918, 20);
		}

		internal static object DecodeText1441()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200938, 20);
		}

		/// <summary>
		/// This is position 358, so it starts at 200958, directly after DecodeText1441.
		/// </summary>
		internal static object DecodeText1455()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200958, 20);
		}

		internal static object DecodeText1467()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200978, 20);
		}

		/// <summary>
		/// This is position 360, so it starts at 200998.
		/// </summary>
		internal static object DecodeText1468()
		{
			return textEncoding.GetString((byte[])EncryptedData, 200998, 20);
		}

		internal static object DecodeText1469()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201018, 20);
		}

		internal static object DecodeText1470()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201038, 20);
		}

		internal static object DecodeText1471()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201058, 20);
		}

		internal static object DecodeText1472()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201078, 20);
		}

		internal static object DecodeText1473()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201098, 20);
		}

		internal static object DecodeText1474()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201118, 20);
		}

		internal static object DecodeText1475()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201138, 20);
		}

		internal static object DecodeText1476()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201158, 20);
		}

		internal static object DecodeText1477()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201178, 20);
		}

		/// <summary>
		/// This is position 370, so it starts at 201198.
		/// </summary>
		internal static object DecodeText1478()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201198, 20);
		}

		internal static object DecodeText1479()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201218, 20);
		}

		internal static object DecodeText1480()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201238, 20);
		}

		internal static object DecodeText1481()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201258, 20);
		}

		internal static object DecodeText1482()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201278, 20);
		}

		internal static object DecodeText1483()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201298, 20);
		}

		internal static object DecodeText1484()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201318, 20);
		}

		internal static object DecodeText1485()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201338, 20);
		}

		internal static object DecodeText1486()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201358, 20);
		}

		internal static object DecodeText1487()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201378, 20);
		}

		/// <summary>
		/// This is position 380, so it starts at 201398.
		/// </summary>
		internal static object DecodeText1488()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201398, 20);
		}

		/// <summary>
		/// The name jumps from 1488 to 1526; as position 381 this starts at 201418.
		/// </summary>
		internal static object DecodeText1526()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201418, 20);
		}

		internal static object DecodeText1527()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201438, 20);
		}

		internal static object DecodeText1528()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201458, 20);
		}

		internal static object DecodeText1529()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201478, 20);
		}

		internal static object DecodeText1530()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201498, 20);
		}

		internal static object DecodeText1531()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201518, 20);
		}

		internal static object DecodeText1532()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201538, 20);
		}

		internal static object DecodeText1533()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201558, 20);
		}

		internal static object DecodeText1534()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201578, 20);
		}

		/// <summary>
		/// This is position 390, so it starts at 201598.
		/// </summary>
		internal static object DecodeText1535()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201598, 20);
		}

		internal static object DecodeText1536()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201618, 20);
		}

		internal static object DecodeText1537()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201638, 20);
		}

		internal static object DecodeText1538()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201658, 20);
		}

		internal static object DecodeText1539()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201678, 20);
		}

		internal static object DecodeText1540()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201698, 20);
		}

		internal static object DecodeText1541()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201718, 20);
		}

		internal static object DecodeText1542()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201738, 20);
		}

		internal static object DecodeText1543()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201758, 20);
		}

		internal static object DecodeText1544()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201778, 20);
		}

		/// <summary>
		/// This is position 400, so 193798 + 8000 gives 201798.
		/// </summary>
		internal static object DecodeText1545()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201798, 20);
		}

		internal static object DecodeText1546()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201818, 20);
		}

		internal static object DecodeText1547()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201838, 20);
		}

		internal static object DecodeText1548()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201858, 20);
		}

		internal static object DecodeText1549()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201878, 20);
		}

		internal static object DecodeText1550()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201898, 20);
		}

		internal static object DecodeText1551()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201918, 20);
		}

		internal static object DecodeText1552()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201938, 20);
		}

		internal static object DecodeText1553()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201958, 20);
		}

		internal static object DecodeText1554()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201978, 20);
		}

		/// <summary>
		/// This is position 410, so it starts at 201998.
		/// </summary>
		internal static object DecodeText1555()
		{
			return textEncoding.GetString((byte[])EncryptedData, 201998, 20);
		}

		internal static object DecodeText1556()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202018, 20);
		}

		/// <summary>
		/// This is position 412, so it starts at 202038 although the name moves from 1556 to 1608.
		/// </summary>
		internal static object DecodeText1608()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202038, 20);
		}

		internal static object DecodeText1623()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202058, 20);
		}

		internal static object DecodeText1624()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202078, 20);
		}

		internal static object DecodeText1625()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202098, 20);
		}

		internal static object DecodeText1626()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202118, 20);
		}

		internal static object DecodeText1627()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202138, 20);
		}

		internal static object DecodeText1628()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202158, 20);
		}

		internal static object DecodeText1629()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202178, 20);
		}

		/// <summary>
		/// This is position 420, so it starts at 202198.
		/// </summary>
		internal static object DecodeText1630()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202198, 20);
		}

		internal static object DecodeText1631()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202218, 20);
		}

		internal static object DecodeText1632()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202238, 20);
		}

		internal static object DecodeText1633()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202258, 20);
		}

		/// <summary>
		/// This is position 424, so it starts at 202278 despite the name's jump from 1633 to 1706.
		/// </summary>
		internal static object DecodeText1706()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202278, 20);
		}

		internal static object DecodeText1723()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202298, 20);
		}

		internal static object DecodeText1724()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202318, 20);
		}

		internal static object DecodeText1725()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202338, 20);
		}

		internal static object DecodeText1726()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202358, 20);
		}

		internal static object DecodeText1727()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202378, 20);
		}

		/// <summary>
		/// This is position 430, so it starts at 202398.
		/// </summary>
		internal static object DecodeText1728()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202398, 20);
		}

		internal static object DecodeText1729()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202418, 20);
		}

		internal static object DecodeText1730()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202438, 20);
		}

		internal static object DecodeText1731()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202458, 20);
		}

		internal static object DecodeText1732()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202478, 20);
		}

		internal static object DecodeText1733()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202498, 20);
		}

		internal static object DecodeText1734()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202518, 20);
		}

		internal static object DecodeText1735()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202538, 20);
		}

		internal static object DecodeText1736()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202558, 20);
		}

		internal static object DecodeText1737()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202578, 20);
		}

		/// <summary>
		/// This is position 440, so it starts at 202598.
		/// </summary>
		internal static object DecodeText1738()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202598, 20);
		}

		internal static object DecodeText1739()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202618, 20);
		}

		internal static object DecodeText1740()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202638, 20);
		}

		/// <summary>
		/// This is the last of the 444 packed accessors, at position 443: 193798 + 8860 = 202658,
		/// so it reads up to byte 202677, the highest byte any accessor here touches. The table
		/// must therefore hold at least 202678 bytes or this call throws.
		/// </summary>
		internal static object DecodeText1741()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202658, 20);
		}

		/// <summary>
		/// Holds every text as one byte table, typed as object. Each accessor casts it back to
		/// byte[], so anything else stored here makes every accessor throw InvalidCastException. A
		/// null value makes them throw ArgumentNullException instead.
		/// The program's own table did not come with it: it holds the StandInTable letters.
		/// </summary>
		private static readonly object EncryptedData = StandInTable.Create(222170);

		/// <summary>
		/// Encoding.Unicode decodes UTF-16 with the low byte of each pair first, so bytes 0x41 0x00
		/// give 'A'. Every count in the file is even, so no byte is left over. A pair that is not
		/// valid UTF-16, such as a lone surrogate, comes back as U+FFFD instead of throwing.
		/// </summary>
		private static readonly Encoding textEncoding = Encoding.Unicode;
	}
}
