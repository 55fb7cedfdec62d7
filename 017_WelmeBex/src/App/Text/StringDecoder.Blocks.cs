using System.Text;

namespace App.Text
{
	internal partial class StringDecoder
	{
		/// <summary>
		/// Each accessor returns the text held in one fixed slice of EncryptedData, decoded with
		/// textEncoding. The two numbers in a method name are the start offset and byte count
		/// passed to GetString, so changing an argument without renaming the method leaves a name
		/// that misstates what it reads.
		/// </summary>
		internal static object DecodeBlock25228x36()
		{
			// Both fields are cast on every call. A field holding another type throws
			// InvalidCastException here, and a null textEncoding throws NullReferenceException. A
			// null EncryptedData makes GetString throw ArgumentNullException. Nothing in these
			// methods caches the result, so each call decodes the slice again.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 25228, 36);
		}

		/// <summary>
		/// The return type is object although GetString yields a string. Callers must cast the
		/// result before using it as text.
		/// </summary>
		internal static object DecodeBlock33258x42()
		{
			// The count is in bytes, not characters. How many characters come back depends on
			// textEncoding, so 42 bytes need not give 42 characters.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 33258, 42);
		}

		internal static object DecodeBlock14240x32()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 14240, 32);
		}

		internal static object DecodeBlock34646x56()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 34646, 56);
		}

		internal static object DecodeBlock49288x30()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 49288, 30);
		}

		internal static object DecodeBlock10980x16()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 10980, 16);
		}

		internal static object DecodeBlock26872x36()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 26872, 36);
		}

		internal static object DecodeBlock26052x14()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 26052, 14);
		}

		internal static object DecodeBlock28210x16()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 28210, 16);
		}

		internal static object DecodeBlock25322x26()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 25322, 26);
		}

		internal static object DecodeBlock24914x12()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 24914, 12);
		}

		internal static object DecodeBlock24656x14()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 24656, 14);
		}

		internal static object DecodeBlock24274x62()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 24274, 62);
		}

		internal static object DecodeBlock57672x24()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 57672, 24);
		}

		internal static object DecodeBlock11506x6()
		{
			// Every count in this file is even, from 6 here up to 530. If a slice ends partway
			// through a multi-byte sequence, the result for those bytes depends on the decoder
			// fallback of textEncoding. With a replacement fallback the call returns a substitute
			// character, and with an exception fallback it throws.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 11506, 6);
		}

		internal static object DecodeBlock32804x62()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 32804, 62);
		}

		internal static object DecodeBlock35876x36()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 35876, 36);
		}

		internal static object DecodeBlock35206x26()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 35206, 26);
		}

		internal static object DecodeBlock17358x22()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 17358, 22);
		}

		internal static object DecodeBlock6826x10()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 6826, 10);
		}

		internal static object DecodeBlock70880x40()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 70880, 40);
		}

		internal static object DecodeBlock3304x10()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 3304, 10);
		}

		internal static object DecodeBlock70050x38()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 70050, 38);
		}

		internal static object DecodeBlock33886x44()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 33886, 44);
		}

		internal static object DecodeBlock37674x86()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 37674, 86);
		}

		internal static object DecodeBlock14908x38()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 14908, 38);
		}

		internal static object DecodeBlock41822x46()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 41822, 46);
		}

		internal static object DecodeBlock40862x18()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 40862, 18);
		}

		internal static object DecodeBlock39838x30()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 39838, 30);
		}

		internal static object DecodeBlock39974x20()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 39974, 20);
		}

		internal static object DecodeBlock8154x26()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 8154, 26);
		}

		internal static object DecodeBlock38030x20()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 38030, 20);
		}

		internal static object DecodeBlock38520x28()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 38520, 28);
		}

		internal static object DecodeBlock54716x24()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 54716, 24);
		}

		internal static object DecodeBlock54144x54()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 54144, 54);
		}

		internal static object DecodeBlock66558x24()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 66558, 24);
		}

		internal static object DecodeBlock52590x48()
		{
			// 52590 + 48 = 52638, where DecodeBlock52638x20 begins. The two slices are contiguous.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 52590, 48);
		}

		internal static object DecodeBlock51408x32()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 51408, 32);
		}

		internal static object DecodeBlock35818x34()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 35818, 34);
		}

		internal static object DecodeBlock49544x20()
		{
			// 49544 + 20 = 49564, the offset used by DecodeBlock49564x50. The two slices are
			// adjacent.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 49544, 20);
		}

		internal static object DecodeBlock46042x46()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 46042, 46);
		}

		internal static object DecodeBlock30064x34()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 30064, 34);
		}

		internal static object DecodeBlock47342x36()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 47342, 36);
		}

		internal static object DecodeBlock46500x22()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 46500, 22);
		}

		internal static object DecodeBlock45982x38()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 45982, 38);
		}

		internal static object DecodeBlock31604x24()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 31604, 24);
		}

		internal static object DecodeBlock44898x44()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 44898, 44);
		}

		internal static object DecodeBlock28644x30()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 28644, 30);
		}

		internal static object DecodeBlock44200x54()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 44200, 54);
		}

		internal static object DecodeBlock43370x104()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 43370, 104);
		}

		internal static object DecodeBlock59726x30()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 59726, 30);
		}

		internal static object DecodeBlock59218x50()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 59218, 50);
		}

		internal static object DecodeBlock24202x34()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 24202, 34);
		}

		internal static object DecodeBlock2458x24()
		{
			// Bytes 2458 to 2481 fall inside the 2432 to 2491 range of DecodeBlock2432x60. This
			// slice is a middle section of that one.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 2458, 24);
		}

		internal static object DecodeBlock31836x38()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 31836, 38);
		}

		/// <summary>
		/// This slice covers 484 bytes, from 47904 to 48387. It is the second-longest read here.
		/// </summary>
		internal static object DecodeBlock47904x484()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 47904, 484);
		}

		/// <summary>
		/// This slice starts at the same offset as DecodeBlock43370x104 and is its first 92 bytes.
		/// Editing bytes 43370 to 43461 of the table changes both results, and only the other
		/// accessor sees bytes 43462 to 43473.
		/// </summary>
		internal static object DecodeBlock43370x92()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 43370, 92);
		}

		internal static object DecodeBlock39488x108()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 39488, 108);
		}

		internal static object DecodeBlock84060x108()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 84060, 108);
		}

		internal static object DecodeBlock81288x110()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 81288, 110);
		}

		internal static object DecodeBlock7486x112()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 7486, 112);
		}

		internal static object DecodeBlock76594x112()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 76594, 112);
		}

		internal static object DecodeBlock30406x106()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 30406, 106);
		}

		internal static object DecodeBlock55316x120()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 55316, 120);
		}

		internal static object DecodeBlock3792x36()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 3792, 36);
		}

		internal static object DecodeBlock74652x48()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 74652, 48);
		}

		internal static object DecodeBlock73634x52()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 73634, 52);
		}

		internal static object DecodeBlock72490x324()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 72490, 324);
		}

		internal static object DecodeBlock45578x46()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 45578, 46);
		}

		internal static object DecodeBlock9996x56()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 9996, 56);
		}

		internal static object DecodeBlock63728x48()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 63728, 48);
		}

		internal static object DecodeBlock62638x222()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 62638, 222);
		}

		internal static object DecodeBlock46932x48()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 46932, 48);
		}

		internal static object DecodeBlock57518x58()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 57518, 58);
		}

		internal static object DecodeBlock66934x50()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 66934, 50);
		}

		internal static object DecodeBlock55042x248()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 55042, 248);
		}

		internal static object DecodeBlock49564x50()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 49564, 50);
		}

		internal static object DecodeBlock57168x60()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 57168, 60);
		}

		internal static object DecodeBlock46336x52()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 46336, 52);
		}

		internal static object DecodeBlock45072x250()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 45072, 250);
		}

		internal static object DecodeBlock58408x52()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 58408, 52);
		}

		internal static object DecodeBlock38312x62()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 38312, 62);
		}

		internal static object DecodeBlock59490x54()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 59490, 54);
		}

		internal static object DecodeBlock12038x252()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 12038, 252);
		}

		internal static object DecodeBlock30972x52()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 30972, 52);
		}

		internal static object DecodeBlock31258x62()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 31258, 62);
		}

		internal static object DecodeBlock64674x54()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 64674, 54);
		}

		internal static object DecodeBlock27422x252()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 27422, 252);
		}

		internal static object DecodeBlock21106x46()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 21106, 46);
		}

		internal static object DecodeBlock60998x56()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 60998, 56);
		}

		internal static object DecodeBlock21730x48()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 21730, 48);
		}

		internal static object DecodeBlock17904x246()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 17904, 246);
		}

		internal static object DecodeBlock12672x60()
		{
			// 12672 + 60 = 12732, the start of DecodeBlock12732x68. The two slices are contiguous.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 12672, 60);
		}

		internal static object DecodeBlock11780x70()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 11780, 70);
		}

		internal static object DecodeBlock9600x60()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 9600, 60);
		}

		internal static object DecodeBlock66298x260()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 66298, 260);
		}

		internal static object DecodeBlock11544x50()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 11544, 50);
		}

		internal static object DecodeBlock28000x34()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 28000, 34);
		}

		internal static object DecodeBlock66212x20()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 66212, 20);
		}

		internal static object DecodeBlock10422x12()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 10422, 12);
		}

		internal static object DecodeBlock10112x54()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 10112, 54);
		}

		internal static object DecodeBlock8646x122()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 8646, 122);
		}

		internal static object DecodeBlock6306x12()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 6306, 12);
		}

		internal static object DecodeBlock6068x60()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 6068, 60);
		}

		internal static object DecodeBlock4882x20()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 4882, 20);
		}

		internal static object DecodeBlock4278x12()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 4278, 12);
		}

		internal static object DecodeBlock3954x48()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 3954, 48);
		}

		internal static object DecodeBlock2834x266()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 2834, 266);
		}

		internal static object DecodeBlock39764x74()
		{
			// 39764 + 74 = 39838, where DecodeBlock39838x30 begins. No byte lies between them.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 39764, 74);
		}

		internal static object DecodeBlock79546x20()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 79546, 20);
		}

		internal static object DecodeBlock85522x12()
		{
			// This slice runs from byte 85522 through 85533, the highest end of any accessor in
			// this file. EncryptedData must therefore hold at least 85534 bytes for every accessor
			// to succeed. If the table is shorter, GetString throws ArgumentOutOfRangeException
			// here and in any other accessor whose start plus count passes the table length.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 85522, 12);
		}

		internal static object DecodeBlock2432x60()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 2432, 60);
		}

		internal static object DecodeBlock79638x150()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 79638, 150);
		}

		internal static object DecodeBlock76546x48()
		{
			// 76546 + 48 = 76594, the start of DecodeBlock76594x112. The two ranges touch, so a
			// change to either boundary has to keep the other in step.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 76546, 48);
		}

		internal static object DecodeBlock20316x38()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 20316, 38);
		}

		internal static object DecodeBlock68488x32()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 68488, 32);
		}

		internal static object DecodeBlock18814x20()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 18814, 20);
		}

		internal static object DecodeBlock33218x40()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 33218, 40);
		}

		internal static object DecodeBlock28508x22()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 28508, 22);
		}

		internal static object DecodeBlock62472x28()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 62472, 28);
		}

		internal static object DecodeBlock25612x30()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 25612, 30);
		}

		internal static object DecodeBlock82956x44()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 82956, 44);
		}

		internal static object DecodeBlock14546x108()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 14546, 108);
		}

		internal static object DecodeBlock12974x32()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 12974, 32);
		}

		internal static object DecodeBlock11890x54()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 11890, 54);
		}

		internal static object DecodeBlock68022x50()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 68022, 50);
		}

		internal static object DecodeBlock41002x62()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 41002, 62);
		}

		internal static object DecodeBlock27002x66()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 27002, 66);
		}

		internal static object DecodeBlock25602x40()
		{
			// This slice ends at byte 25641, the same last byte as DecodeBlock25612x30 (25612 + 30
			// = 25642, exclusive). The final 30 bytes are shared, so this result always ends with
			// the bytes that accessor reads.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 25602, 40);
		}

		internal static object DecodeBlock24852x62()
		{
			// 24852 + 62 = 24914, the offset of DecodeBlock24914x12. The two slices are adjacent.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 24852, 62);
		}

		internal static object DecodeBlock22936x34()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 22936, 34);
		}

		internal static object DecodeBlock41398x40()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 41398, 40);
		}

		internal static object DecodeBlock53548x30()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 53548, 30);
		}

		internal static object DecodeBlock37046x76()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 37046, 76);
		}

		internal static object DecodeBlock73266x24()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 73266, 24);
		}

		internal static object DecodeBlock82882x46()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 82882, 46);
		}

		internal static object DecodeBlock65422x36()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 65422, 36);
		}

		internal static object DecodeBlock38688x24()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 38688, 24);
		}

		internal static object DecodeBlock45688x64()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 45688, 64);
		}

		internal static object DecodeBlock45806x30()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 45806, 30);
		}

		internal static object DecodeBlock47400x22()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 47400, 22);
		}

		internal static object DecodeBlock65208x50()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 65208, 50);
		}

		internal static object DecodeBlock45642x46()
		{
			// 45642 + 46 = 45688, where DecodeBlock45688x64 starts. The two slices are contiguous.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 45642, 46);
		}

		internal static object DecodeBlock22656x34()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 22656, 34);
		}

		internal static object DecodeBlock44576x54()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 44576, 54);
		}

		internal static object DecodeBlock49198x38()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 49198, 38);
		}

		internal static object DecodeBlock43524x110()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 43524, 110);
		}

		internal static object DecodeBlock40962x26()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 40962, 26);
		}

		internal static object DecodeBlock40388x16()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 40388, 16);
		}

		internal static object DecodeBlock74562x50()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 74562, 50);
		}

		internal static object DecodeBlock54880x94()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 54880, 94);
		}

		internal static object DecodeBlock76756x52()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 76756, 52);
		}

		internal static object DecodeBlock39242x60()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 39242, 60);
		}

		internal static object DecodeBlock56828x90()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 56828, 90);
		}

		internal static object DecodeBlock63446x88()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 63446, 88);
		}

		internal static object DecodeBlock58090x50()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 58090, 50);
		}

		internal static object DecodeBlock77952x28()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 77952, 28);
		}

		internal static object DecodeBlock77202x20()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 77202, 20);
		}

		internal static object DecodeBlock76730x26()
		{
			// 76730 + 26 = 76756, the start of DecodeBlock76756x52. The two slices are adjacent.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 76730, 26);
		}

		internal static object DecodeBlock76096x18()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 76096, 18);
		}

		internal static object DecodeBlock75638x20()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 75638, 20);
		}

		internal static object DecodeBlock75160x32()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 75160, 32);
		}

		internal static object DecodeBlock74470x30()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 74470, 30);
		}

		internal static object DecodeBlock6860x28()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 6860, 28);
		}

		internal static object DecodeBlock73192x24()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 73192, 24);
		}

		internal static object DecodeBlock23524x530()
		{
			// At 530 bytes this is the longest slice in the file. It covers 23524 to 24053 and
			// ends before DecodeBlock24202x34 starts.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 23524, 530);
		}

		internal static object DecodeBlock46686x52()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 46686, 52);
		}

		internal static object DecodeBlock79458x88()
		{
			// 79458 + 88 = 79546, the start of DecodeBlock79546x20. The two slices are adjacent.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 79458, 88);
		}

		internal static object DecodeBlock7598x50()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 7598, 50);
		}

		internal static object DecodeBlock6656x46()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 6656, 46);
		}

		internal static object DecodeBlock5778x50()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 5778, 50);
		}

		internal static object DecodeBlock33168x50()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 33168, 50);
		}

		internal static object DecodeBlock3530x70()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 3530, 70);
		}

		internal static object DecodeBlock2068x76()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 2068, 76);
		}

		internal static object DecodeBlock74026x58()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 74026, 58);
		}

		internal static object DecodeBlock49700x110()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 49700, 110);
		}

		internal static object DecodeBlock83084x44()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 83084, 44);
		}

		internal static object DecodeBlock56302x60()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 56302, 60);
		}

		internal static object DecodeBlock54360x48()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 54360, 48);
		}

		internal static object DecodeBlock22726x182()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 22726, 182);
		}

		internal static object DecodeBlock18772x42()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 18772, 42);
		}

		internal static object DecodeBlock65310x42()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 65310, 42);
		}

		internal static object DecodeBlock16052x70()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 16052, 70);
		}

		internal static object DecodeBlock10588x64()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 10588, 64);
		}

		internal static object DecodeBlock13470x52()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 13470, 52);
		}

		internal static object DecodeBlock12732x68()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 12732, 68);
		}

		/// <summary>
		/// This slice covers bytes 10980 to 11075, which include all 16 bytes read by
		/// DecodeBlock10980x16. A change to that shared prefix shows up in both strings.
		/// </summary>
		internal static object DecodeBlock10980x96()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 10980, 96);
		}

		internal static object DecodeBlock50590x52()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 50590, 52);
		}

		internal static object DecodeBlock69522x98()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 69522, 98);
		}

		internal static object DecodeBlock25060x42()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 25060, 42);
		}

		internal static object DecodeBlock78900x34()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 78900, 34);
		}

		internal static object DecodeBlock27976x24()
		{
			// 27976 + 24 = 28000, the start of DecodeBlock28000x34. The two slices are adjacent.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 27976, 24);
		}

		internal static object DecodeBlock21166x168()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 21166, 168);
		}

		internal static object DecodeBlock80342x160()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 80342, 160);
		}

		internal static object DecodeBlock34946x160()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 34946, 160);
		}

		internal static object DecodeBlock31676x160()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 31676, 160);
		}

		internal static object DecodeBlock42014x8()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 42014, 8);
		}

		internal static object DecodeBlock44460x20()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 44460, 20);
		}

		internal static object DecodeBlock44460x22()
		{
			// This reads the same bytes as DecodeBlock44460x20 plus two more, 44480 and 44481. The
			// two results differ only by whatever those last two bytes decode to.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 44460, 22);
		}

		internal static object DecodeBlock31996x38()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 31996, 38);
		}

		internal static object DecodeBlock42956x32()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 42956, 32);
		}

		internal static object DecodeBlock40284x44()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 40284, 44);
		}

		internal static object DecodeBlock3184x16()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 3184, 16);
		}

		internal static object DecodeBlock22256x50()
		{
			// 22256 + 50 = 22306, the offset of DecodeBlock22306x32. This slice therefore touches
			// one neighbour above and contains another below.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 22256, 50);
		}

		internal static object DecodeBlock22256x40()
		{
			// These 40 bytes are the start of the 50 read by DecodeBlock22256x50. Both accessors
			// depend on bytes 22256 to 22295.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 22256, 40);
		}

		internal static object DecodeBlock75236x28()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 75236, 28);
		}

		internal static object DecodeBlock3316x18()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 3316, 18);
		}

		internal static object DecodeBlock38484x36()
		{
			// 38484 + 36 = 38520, the start of DecodeBlock38520x28. The two slices are contiguous.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 38484, 36);
		}

		internal static object DecodeBlock42248x18()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 42248, 18);
		}

		internal static object DecodeBlock73146x28()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 73146, 28);
		}

		internal static object DecodeBlock52690x8()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 52690, 8);
		}

		internal static object DecodeBlock10268x28()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 10268, 28);
		}

		internal static object DecodeBlock71038x18()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 71038, 18);
		}

		internal static object DecodeBlock70710x36()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 70710, 36);
		}

		internal static object DecodeBlock10070x8()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 10070, 8);
		}

		internal static object DecodeBlock70016x34()
		{
			// This slice ends exactly where DecodeBlock70050x38 begins (70016 + 34 = 70050).
			// Lengthening it would pull in the neighbour's first bytes, and shortening it would
			// leave a gap that neither accessor reads.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 70016, 34);
		}

		internal static object DecodeBlock46840x8()
		{
			// The 8 bytes from 46840 to 46847 lie inside the range read by DecodeBlock46832x22,
			// which covers 46832 to 46853. Changing them affects both.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 46840, 8);
		}

		internal static object DecodeBlock30730x20()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 30730, 20);
		}

		internal static object DecodeBlock68918x22()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 68918, 22);
		}

		internal static object DecodeBlock52638x20()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 52638, 20);
		}

		internal static object DecodeBlock67944x18()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 67944, 18);
		}

		internal static object DecodeBlock67644x28()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 67644, 28);
		}

		internal static object DecodeBlock32918x24()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 32918, 24);
		}

		internal static object DecodeBlock52516x46()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 52516, 46);
		}

		internal static object DecodeBlock65628x32()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 65628, 32);
		}

		internal static object DecodeBlock57790x30()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 57790, 30);
		}

		internal static object DecodeBlock922x10()
		{
			// 922 is the lowest start offset used in this file. Bytes before it are read by none
			// of these accessors.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 922, 10);
		}

		internal static object DecodeBlock76952x60()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 76952, 60);
		}

		internal static object DecodeBlock61726x68()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 61726, 68);
		}

		internal static object DecodeBlock60018x16()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 60018, 16);
		}

		internal static object DecodeBlock63382x64()
		{
			// 63382 + 64 = 63446, where DecodeBlock63446x88 starts. The two slices sit back to
			// back in the table.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 63382, 64);
		}

		internal static object DecodeBlock46832x22()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 46832, 22);
		}

		internal static object DecodeBlock58066x24()
		{
			// 58066 + 24 = 58090, the start of DecodeBlock58090x50. The two slices are adjacent.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 58066, 24);
		}

		internal static object DecodeBlock57446x72()
		{
			// 57446 + 72 = 57518, the start of DecodeBlock57518x58. Growing this count would
			// overlap that slice.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 57446, 72);
		}

		internal static object DecodeBlock55852x58()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 55852, 58);
		}

		internal static object DecodeBlock78186x16()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 78186, 16);
		}

		internal static object DecodeBlock38792x66()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 38792, 66);
		}

		internal static object DecodeBlock75730x66()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 75730, 66);
		}

		internal static object DecodeBlock51562x24()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 51562, 24);
		}

		internal static object DecodeBlock32376x26()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 32376, 26);
		}

		internal static object DecodeBlock58460x74()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 58460, 74);
		}

		internal static object DecodeBlock47184x66()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 47184, 66);
		}

		internal static object DecodeBlock56026x40()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 56026, 40);
		}

		internal static object DecodeBlock79272x42()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 79272, 42);
		}

		internal static object DecodeBlock29502x28()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 29502, 28);
		}

		internal static object DecodeBlock4532x12()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 4532, 12);
		}

		internal static object DecodeBlock81634x58()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 81634, 58);
		}

		internal static object DecodeBlock12484x48()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 12484, 48);
		}

		internal static object DecodeBlock11296x42()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 11296, 42);
		}

		internal static object DecodeBlock22306x32()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 22306, 32);
		}

		internal static object DecodeBlock34784x26()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 34784, 26);
		}

		internal static object DecodeBlock16930x30()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 16930, 30);
		}

		internal static object DecodeBlock15818x22()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 15818, 22);
		}

		internal static object DecodeBlock60780x40()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 60780, 40);
		}

		internal static object DecodeBlock14654x38()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 14654, 38);
		}

		internal static object DecodeBlock7112x32()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 7112, 32);
		}

		internal static object DecodeBlock13432x38()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 13432, 38);
		}

		internal static object DecodeBlock5828x32()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 5828, 32);
		}

		internal static object DecodeBlock78378x34()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 78378, 34);
		}

		internal static object DecodeBlock4154x10()
		{
			// This slice is bytes 4154 to 4163, the tail of the range read by DecodeBlock4114x50
			// (4114 + 50 = 4164, exclusive). The two share their final 10 bytes.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 4154, 10);
		}

		internal static object DecodeBlock4114x50()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 4114, 50);
		}

		/// <summary>
		/// This slice covers bytes 3184 to 3221, which include the 16 bytes read by
		/// DecodeBlock3184x16. Edits within 3184 to 3199 alter both strings.
		/// </summary>
		internal static object DecodeBlock3184x38()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 3184, 38);
		}

		internal static object DecodeBlock938x6()
		{
			// This slice, bytes 938 to 943, starts 6 bytes after DecodeBlock922x10 ends at 931.
			// The gap of 932 to 937 is read by no accessor in this file.
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 938, 6);
		}

		internal static object DecodeBlock1898x40()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 1898, 40);
		}

		internal static object DecodeBlock1584x8()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 1584, 8);
		}

		internal static object DecodeBlock964x48()
		{
			return ((Encoding)textEncoding).GetString((byte[])EncryptedData, 964, 48);
		}
	}
}
