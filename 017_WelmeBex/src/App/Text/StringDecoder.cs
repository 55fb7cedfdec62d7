using System.Text;

namespace App.Text
{
	internal sealed partial class StringDecoder
	{
		/// <summary>
		/// Each accessor decodes its fixed slice anew on every call and returns it as object, so
		/// callers must cast the result to string. GetString throws ArgumentOutOfRangeException
		/// when offset plus count runs past the table's end. Here 4374 + 16 = 4390 must not exceed
		/// the table length.
		/// </summary>
		internal static object DecodeText001()
		{
			// Every count in this class is even. Keep new counts even as well, so that a slice
			// cannot end partway through a character if the encoding uses two bytes per character.
			return textEncoding.GetString((byte[])EncryptedData, 4374, 16);
		}

		internal static object DecodeText002()
		{
			// Starts at the same offset as DecodeText003 and reads 30 bytes instead of 20, so
			// DecodeText003 returns a leading part of this text. Rewriting bytes 5162 to 5181
			// changes both.
			return textEncoding.GetString((byte[])EncryptedData, 5162, 30);
		}

		internal static object DecodeText003()
		{
			// Reads the first 20 of the 30 bytes at 5162 that DecodeText002 uses.
			return textEncoding.GetString((byte[])EncryptedData, 5162, 20);
		}

		internal static object DecodeText004()
		{
			// The offsets across this class are not sorted and several slices overlap or share
			// bytes. Changing the table contents or a single range can therefore alter texts
			// returned by other accessors.
			return textEncoding.GetString((byte[])EncryptedData, 75796, 90);
		}

		internal static object DecodeText005()
		{
			return textEncoding.GetString((byte[])EncryptedData, 8066, 36);
		}

		internal static object DecodeText006()
		{
			return textEncoding.GetString((byte[])EncryptedData, 8822, 32);
		}

		internal static object DecodeText007()
		{
			return textEncoding.GetString((byte[])EncryptedData, 42766, 82);
		}

		internal static object DecodeText008()
		{
			return textEncoding.GetString((byte[])EncryptedData, 11640, 44);
		}

		internal static object DecodeText009()
		{
			return textEncoding.GetString((byte[])EncryptedData, 44254, 24);
		}

		internal static object DecodeText010()
		{
			return textEncoding.GetString((byte[])EncryptedData, 7144, 16);
		}

		internal static object DecodeText011()
		{
			return textEncoding.GetString((byte[])EncryptedData, 52202, 14);
		}

		internal static object DecodeText012()
		{
			return textEncoding.GetString((byte[])EncryptedData, 11310, 16);
		}

		internal static object DecodeText013()
		{
			return textEncoding.GetString((byte[])EncryptedData, 56112, 68);
		}

		internal static object DecodeText014()
		{
			return textEncoding.GetString((byte[])EncryptedData, 258, 8);
		}

		internal static object DecodeText015()
		{
			return textEncoding.GetString((byte[])EncryptedData, 41656, 58);
		}

		internal static object DecodeText016()
		{
			// Ends at 44884 + 14 = 44898, the same end as DecodeText208 (44880 + 18). The two
			// texts share their last 14 bytes.
			return textEncoding.GetString((byte[])EncryptedData, 44884, 14);
		}

		internal static object DecodeText017()
		{
			// Overlaps DecodeText228, which starts at 15102 inside this slice of 15024 to 15087?
			// No: this slice ends at 15087, so DecodeText228 begins after it. Any widening past
			// 15101 would merge the two texts.
			return textEncoding.GetString((byte[])EncryptedData, 15024, 64);
		}

		internal static object DecodeText018()
		{
			return textEncoding.GetString((byte[])EncryptedData, 13880, 16);
		}

		internal static object DecodeText019()
		{
			// Lies wholly inside DecodeText020's slice. Bytes 13624 to 13635 sit within 13620 to
			// 13685, so editing those bytes changes both texts.
			return textEncoding.GetString((byte[])EncryptedData, 13624, 12);
		}

		internal static object DecodeText020()
		{
			// Covers 13620 + 66 = 13686, which takes in DecodeText019's 12 bytes starting at
			// 13624.
			return textEncoding.GetString((byte[])EncryptedData, 13620, 66);
		}

		internal static object DecodeText021()
		{
			return textEncoding.GetString((byte[])EncryptedData, 12456, 28);
		}

		internal static object DecodeText022()
		{
			return textEncoding.GetString((byte[])EncryptedData, 53606, 46);
		}

		internal static object DecodeText023()
		{
			return textEncoding.GetString((byte[])EncryptedData, 41756, 30);
		}

		internal static object DecodeText024()
		{
			return textEncoding.GetString((byte[])EncryptedData, 1870, 14);
		}

		internal static object DecodeText025()
		{
			return textEncoding.GetString((byte[])EncryptedData, 50782, 32);
		}

		internal static object DecodeText026()
		{
			return textEncoding.GetString((byte[])EncryptedData, 30932, 40);
		}

		internal static object DecodeText027()
		{
			return textEncoding.GetString((byte[])EncryptedData, 31050, 30);
		}

		internal static object DecodeText028()
		{
			return textEncoding.GetString((byte[])EncryptedData, 31934, 30);
		}

		internal static object DecodeText029()
		{
			return textEncoding.GetString((byte[])EncryptedData, 49896, 48);
		}

		internal static object DecodeText030()
		{
			return textEncoding.GetString((byte[])EncryptedData, 34912, 34);
		}

		internal static object DecodeText031()
		{
			return textEncoding.GetString((byte[])EncryptedData, 47268, 74);
		}

		internal static object DecodeText032()
		{
			return textEncoding.GetString((byte[])EncryptedData, 51440, 64);
		}

		internal static object DecodeText033()
		{
			return textEncoding.GetString((byte[])EncryptedData, 44356, 38);
		}

		internal static object DecodeText034()
		{
			return textEncoding.GetString((byte[])EncryptedData, 43282, 24);
		}

		internal static object DecodeText035()
		{
			return textEncoding.GetString((byte[])EncryptedData, 42640, 58);
		}

		internal static object DecodeText036()
		{
			return textEncoding.GetString((byte[])EncryptedData, 41298, 48);
		}

		internal static object DecodeText037()
		{
			return textEncoding.GetString((byte[])EncryptedData, 41570, 40);
		}

		internal static object DecodeText038()
		{
			return textEncoding.GetString((byte[])EncryptedData, 36796, 104);
		}

		internal static object DecodeText039()
		{
			return textEncoding.GetString((byte[])EncryptedData, 37324, 36);
		}

		internal static object DecodeText040()
		{
			return textEncoding.GetString((byte[])EncryptedData, 68984, 20);
		}

		internal static object DecodeText041()
		{
			return textEncoding.GetString((byte[])EncryptedData, 4114, 30);
		}

		internal static object DecodeText042()
		{
			return textEncoding.GetString((byte[])EncryptedData, 36052, 32);
		}

		internal static object DecodeText043()
		{
			// Ends at the same byte as DecodeText051 and DecodeText055: 26974 + 28, 26972 + 30 and
			// 26970 + 32 all give 27002. The three texts share their tail, so a change there
			// affects all three.
			return textEncoding.GetString((byte[])EncryptedData, 26974, 28);
		}

		internal static object DecodeText044()
		{
			return textEncoding.GetString((byte[])EncryptedData, 34614, 32);
		}

		internal static object DecodeText045()
		{
			// Shares its end at 34428 with DecodeText049, and DecodeText122 starts right at that
			// byte. Moving this end therefore affects DecodeText049 and touches the start of
			// DecodeText122.
			return textEncoding.GetString((byte[])EncryptedData, 34400, 28);
		}

		internal static object DecodeText046()
		{
			return textEncoding.GetString((byte[])EncryptedData, 33594, 34);
		}

		internal static object DecodeText047()
		{
			return textEncoding.GetString((byte[])EncryptedData, 32732, 30);
		}

		internal static object DecodeText048()
		{
			return textEncoding.GetString((byte[])EncryptedData, 32172, 34);
		}

		internal static object DecodeText049()
		{
			// Ends at 34398 + 30 = 34428, the same end as DecodeText045 (34400 + 28). The two
			// texts share their last 28 bytes.
			return textEncoding.GetString((byte[])EncryptedData, 34398, 30);
		}

		internal static object DecodeText050()
		{
			return textEncoding.GetString((byte[])EncryptedData, 30750, 34);
		}

		internal static object DecodeText051()
		{
			return textEncoding.GetString((byte[])EncryptedData, 26972, 30);
		}

		internal static object DecodeText052()
		{
			return textEncoding.GetString((byte[])EncryptedData, 29160, 36);
		}

		internal static object DecodeText053()
		{
			return textEncoding.GetString((byte[])EncryptedData, 28612, 32);
		}

		internal static object DecodeText054()
		{
			return textEncoding.GetString((byte[])EncryptedData, 28034, 36);
		}

		internal static object DecodeText055()
		{
			return textEncoding.GetString((byte[])EncryptedData, 26970, 32);
		}

		internal static object DecodeText056()
		{
			return textEncoding.GetString((byte[])EncryptedData, 26210, 36);
		}

		internal static object DecodeText057()
		{
			return textEncoding.GetString((byte[])EncryptedData, 25478, 90);
		}

		internal static object DecodeText058()
		{
			return textEncoding.GetString((byte[])EncryptedData, 23128, 36);
		}

		internal static object DecodeText059()
		{
			return textEncoding.GetString((byte[])EncryptedData, 22182, 22);
		}

		internal static object DecodeText060()
		{
			return textEncoding.GetString((byte[])EncryptedData, 21622, 52);
		}

		internal static object DecodeText061()
		{
			return textEncoding.GetString((byte[])EncryptedData, 20374, 62);
		}

		internal static object DecodeText062()
		{
			return textEncoding.GetString((byte[])EncryptedData, 19082, 22);
		}

		internal static object DecodeText063()
		{
			return textEncoding.GetString((byte[])EncryptedData, 18572, 50);
		}

		internal static object DecodeText064()
		{
			return textEncoding.GetString((byte[])EncryptedData, 17344, 14);
		}

		internal static object DecodeText065()
		{
			return textEncoding.GetString((byte[])EncryptedData, 16812, 30);
		}

		internal static object DecodeText066()
		{
			// Starts at the same offset as DecodeText068. That accessor reads the first 30 of
			// these 40 bytes.
			return textEncoding.GetString((byte[])EncryptedData, 54496, 40);
		}

		internal static object DecodeText067()
		{
			return textEncoding.GetString((byte[])EncryptedData, 754, 32);
		}

		internal static object DecodeText068()
		{
			return textEncoding.GetString((byte[])EncryptedData, 54496, 30);
		}

		internal static object DecodeText069()
		{
			// DecodeText071 reads the first 18 of these 36 bytes at 9314.
			return textEncoding.GetString((byte[])EncryptedData, 9314, 36);
		}

		internal static object DecodeText070()
		{
			return textEncoding.GetString((byte[])EncryptedData, 58534, 36);
		}

		internal static object DecodeText071()
		{
			return textEncoding.GetString((byte[])EncryptedData, 9314, 18);
		}

		internal static object DecodeText072()
		{
			return textEncoding.GetString((byte[])EncryptedData, 78810, 36);
		}

		internal static object DecodeText073()
		{
			return textEncoding.GetString((byte[])EncryptedData, 3658, 6);
		}

		internal static object DecodeText074()
		{
			return textEncoding.GetString((byte[])EncryptedData, 77980, 42);
		}

		internal static object DecodeText075()
		{
			return textEncoding.GetString((byte[])EncryptedData, 37958, 12);
		}

		internal static object DecodeText076()
		{
			return textEncoding.GetString((byte[])EncryptedData, 81056, 38);
		}

		internal static object DecodeText077()
		{
			return textEncoding.GetString((byte[])EncryptedData, 57820, 38);
		}

		internal static object DecodeText078()
		{
			return textEncoding.GetString((byte[])EncryptedData, 1322, 8);
		}

		internal static object DecodeText079()
		{
			return textEncoding.GetString((byte[])EncryptedData, 18694, 38);
		}

		internal static object DecodeText080()
		{
			return textEncoding.GetString((byte[])EncryptedData, 56758, 42);
		}

		internal static object DecodeText081()
		{
			// Shares its start at 2400 with DecodeText101, which reads 32 bytes. This text is the
			// first 12 of them.
			return textEncoding.GetString((byte[])EncryptedData, 2400, 12);
		}

		internal static object DecodeText082()
		{
			return textEncoding.GetString((byte[])EncryptedData, 63820, 42);
		}

		internal static object DecodeText083()
		{
			return textEncoding.GetString((byte[])EncryptedData, 13804, 12);
		}

		internal static object DecodeText084()
		{
			return textEncoding.GetString((byte[])EncryptedData, 55910, 40);
		}

		internal static object DecodeText085()
		{
			return textEncoding.GetString((byte[])EncryptedData, 59586, 62);
		}

		internal static object DecodeText086()
		{
			return textEncoding.GetString((byte[])EncryptedData, 63688, 40);
		}

		internal static object DecodeText087()
		{
			return textEncoding.GetString((byte[])EncryptedData, 21778, 34);
		}

		internal static object DecodeText088()
		{
			return textEncoding.GetString((byte[])EncryptedData, 39994, 26);
		}

		internal static object DecodeText089()
		{
			return textEncoding.GetString((byte[])EncryptedData, 4030, 16);
		}

		internal static object DecodeText090()
		{
			return textEncoding.GetString((byte[])EncryptedData, 62414, 32);
		}

		internal static object DecodeText091()
		{
			return textEncoding.GetString((byte[])EncryptedData, 36946, 34);
		}

		internal static object DecodeText092()
		{
			return textEncoding.GetString((byte[])EncryptedData, 36150, 24);
		}

		internal static object DecodeText093()
		{
			return textEncoding.GetString((byte[])EncryptedData, 38216, 40);
		}

		internal static object DecodeText094()
		{
			return textEncoding.GetString((byte[])EncryptedData, 60976, 22);
		}

		internal static object DecodeText095()
		{
			// Ends at 4232 + 4 = 4236, as does DecodeText111 (4230 + 6). This text is the last 4
			// bytes of that one.
			return textEncoding.GetString((byte[])EncryptedData, 4232, 4);
		}

		internal static object DecodeText096()
		{
			return textEncoding.GetString((byte[])EncryptedData, 60308, 36);
		}

		internal static object DecodeText097()
		{
			return textEncoding.GetString((byte[])EncryptedData, 7284, 6);
		}

		internal static object DecodeText098()
		{
			return textEncoding.GetString((byte[])EncryptedData, 78664, 54);
		}

		internal static object DecodeText099()
		{
			return textEncoding.GetString((byte[])EncryptedData, 69200, 44);
		}

		internal static object DecodeText100()
		{
			return textEncoding.GetString((byte[])EncryptedData, 68388, 50);
		}

		internal static object DecodeText101()
		{
			return textEncoding.GetString((byte[])EncryptedData, 2400, 32);
		}

		internal static object DecodeText102()
		{
			return textEncoding.GetString((byte[])EncryptedData, 14272, 16);
		}

		internal static object DecodeText103()
		{
			return textEncoding.GetString((byte[])EncryptedData, 66232, 66);
		}

		internal static object DecodeText104()
		{
			return textEncoding.GetString((byte[])EncryptedData, 64774, 74);
		}

		internal static object DecodeText105()
		{
			return textEncoding.GetString((byte[])EncryptedData, 63328, 44);
		}

		internal static object DecodeText106()
		{
			return textEncoding.GetString((byte[])EncryptedData, 18732, 40);
		}

		internal static object DecodeText107()
		{
			return textEncoding.GetString((byte[])EncryptedData, 43332, 38);
		}

		internal static object DecodeText108()
		{
			return textEncoding.GetString((byte[])EncryptedData, 3680, 22);
		}

		internal static object DecodeText109()
		{
			return textEncoding.GetString((byte[])EncryptedData, 63036, 18);
		}

		internal static object DecodeText110()
		{
			return textEncoding.GetString((byte[])EncryptedData, 27400, 22);
		}

		internal static object DecodeText111()
		{
			return textEncoding.GetString((byte[])EncryptedData, 4230, 6);
		}

		internal static object DecodeText112()
		{
			return textEncoding.GetString((byte[])EncryptedData, 36388, 34);
		}

		internal static object DecodeText113()
		{
			return textEncoding.GetString((byte[])EncryptedData, 468, 22);
		}

		internal static object DecodeText114()
		{
			return textEncoding.GetString((byte[])EncryptedData, 40596, 36);
		}

		internal static object DecodeText115()
		{
			return textEncoding.GetString((byte[])EncryptedData, 38630, 30);
		}

		internal static object DecodeText116()
		{
			return textEncoding.GetString((byte[])EncryptedData, 38132, 12);
		}

		internal static object DecodeText117()
		{
			return textEncoding.GetString((byte[])EncryptedData, 37878, 12);
		}

		internal static object DecodeText118()
		{
			return textEncoding.GetString((byte[])EncryptedData, 37596, 10);
		}

		internal static object DecodeText119()
		{
			return textEncoding.GetString((byte[])EncryptedData, 37466, 24);
		}

		internal static object DecodeText120()
		{
			return textEncoding.GetString((byte[])EncryptedData, 35634, 38);
		}

		internal static object DecodeText121()
		{
			return textEncoding.GetString((byte[])EncryptedData, 34702, 14);
		}

		internal static object DecodeText122()
		{
			return textEncoding.GetString((byte[])EncryptedData, 34428, 26);
		}

		internal static object DecodeText123()
		{
			return textEncoding.GetString((byte[])EncryptedData, 14154, 10);
		}

		internal static object DecodeText124()
		{
			// Overlaps DecodeText061. This slice runs from 20274 to 20315, and DecodeText061
			// starts at 20374, so the two do not touch. Keep this in mind only if either range is
			// widened.
			return textEncoding.GetString((byte[])EncryptedData, 20274, 42);
		}

		internal static object DecodeText125()
		{
			return textEncoding.GetString((byte[])EncryptedData, 33930, 52);
		}

		internal static object DecodeText126()
		{
			return textEncoding.GetString((byte[])EncryptedData, 32870, 48);
		}

		internal static object DecodeText127()
		{
			return textEncoding.GetString((byte[])EncryptedData, 31964, 32);
		}

		internal static object DecodeText128()
		{
			return textEncoding.GetString((byte[])EncryptedData, 31138, 32);
		}

		internal static object DecodeText129()
		{
			return textEncoding.GetString((byte[])EncryptedData, 30332, 34);
		}

		internal static object DecodeText130()
		{
			return textEncoding.GetString((byte[])EncryptedData, 29614, 34);
		}

		internal static object DecodeText131()
		{
			return textEncoding.GetString((byte[])EncryptedData, 28898, 16);
		}

		internal static object DecodeText132()
		{
			return textEncoding.GetString((byte[])EncryptedData, 28686, 18);
		}

		internal static object DecodeText133()
		{
			return textEncoding.GetString((byte[])EncryptedData, 28390, 30);
		}

		internal static object DecodeText134()
		{
			// Ends at 25222 + 6 = 25228, as does DecodeText138 (25218 + 10). The two texts share
			// their last 6 bytes.
			return textEncoding.GetString((byte[])EncryptedData, 25222, 6);
		}

		internal static object DecodeText135()
		{
			return textEncoding.GetString((byte[])EncryptedData, 27884, 66);
		}

		internal static object DecodeText136()
		{
			// DecodeText246 reads the same start at 22154 with 8 bytes. This text is its first 6.
			return textEncoding.GetString((byte[])EncryptedData, 22154, 6);
		}

		internal static object DecodeText137()
		{
			return textEncoding.GetString((byte[])EncryptedData, 25950, 30);
		}

		internal static object DecodeText138()
		{
			return textEncoding.GetString((byte[])EncryptedData, 25218, 10);
		}

		internal static object DecodeText139()
		{
			return textEncoding.GetString((byte[])EncryptedData, 25044, 16);
		}

		internal static object DecodeText140()
		{
			return textEncoding.GetString((byte[])EncryptedData, 24796, 18);
		}

		internal static object DecodeText141()
		{
			return textEncoding.GetString((byte[])EncryptedData, 24386, 56);
		}

		internal static object DecodeText142()
		{
			return textEncoding.GetString((byte[])EncryptedData, 22388, 80);
		}

		internal static object DecodeText143()
		{
			return textEncoding.GetString((byte[])EncryptedData, 20526, 36);
		}

		internal static object DecodeText144()
		{
			return textEncoding.GetString((byte[])EncryptedData, 19654, 38);
		}

		internal static object DecodeText145()
		{
			// Contains DecodeText252's slice. Bytes 20112 to 20123 lie within 20082 to 20137.
			return textEncoding.GetString((byte[])EncryptedData, 20082, 56);
		}

		internal static object DecodeText146()
		{
			// Overlaps DecodeText249. Bytes 17592 to 17613 fall inside 17562 to 17623.
			return textEncoding.GetString((byte[])EncryptedData, 17562, 62);
		}

		internal static object DecodeText147()
		{
			// Overlaps DecodeText250. Bytes 15592 to 15615 fall inside 15556 to 15615, so both end
			// at the same byte.
			return textEncoding.GetString((byte[])EncryptedData, 15556, 60);
		}

		internal static object DecodeText148()
		{
			return textEncoding.GetString((byte[])EncryptedData, 53096, 22);
		}

		internal static object DecodeText149()
		{
			return textEncoding.GetString((byte[])EncryptedData, 13932, 30);
		}

		internal static object DecodeText150()
		{
			return textEncoding.GetString((byte[])EncryptedData, 13374, 38);
		}

		internal static object DecodeText151()
		{
			return textEncoding.GetString((byte[])EncryptedData, 12946, 28);
		}

		internal static object DecodeText152()
		{
			return textEncoding.GetString((byte[])EncryptedData, 11984, 20);
		}

		internal static object DecodeText153()
		{
			return textEncoding.GetString((byte[])EncryptedData, 11512, 32);
		}

		internal static object DecodeText154()
		{
			return textEncoding.GetString((byte[])EncryptedData, 4946, 6);
		}

		internal static object DecodeText155()
		{
			return textEncoding.GetString((byte[])EncryptedData, 10696, 24);
		}

		internal static object DecodeText156()
		{
			return textEncoding.GetString((byte[])EncryptedData, 10232, 16);
		}

		internal static object DecodeText157()
		{
			return textEncoding.GetString((byte[])EncryptedData, 61222, 28);
		}

		internal static object DecodeText158()
		{
			return textEncoding.GetString((byte[])EncryptedData, 2318, 4);
		}

		internal static object DecodeText159()
		{
			return textEncoding.GetString((byte[])EncryptedData, 8958, 42);
		}

		internal static object DecodeText160()
		{
			return textEncoding.GetString((byte[])EncryptedData, 7960, 20);
		}

		internal static object DecodeText161()
		{
			// Overlaps DecodeText063 and DecodeText079. This slice runs from 18526 to 18571,
			// DecodeText063 starts at 18572, and DecodeText079 reads 18694 to 18731, directly
			// followed by DecodeText106 at 18732. Widening any of these ranges would run one text
			// into the next.
			return textEncoding.GetString((byte[])EncryptedData, 18526, 46);
		}

		internal static object DecodeText162()
		{
			return textEncoding.GetString((byte[])EncryptedData, 6584, 8);
		}

		internal static object DecodeText163()
		{
			return textEncoding.GetString((byte[])EncryptedData, 6528, 24);
		}

		internal static object DecodeText164()
		{
			return textEncoding.GetString((byte[])EncryptedData, 5902, 14);
		}

		internal static object DecodeText165()
		{
			return textEncoding.GetString((byte[])EncryptedData, 5414, 36);
		}

		internal static object DecodeText166()
		{
			return textEncoding.GetString((byte[])EncryptedData, 4902, 84);
		}

		internal static object DecodeText167()
		{
			return textEncoding.GetString((byte[])EncryptedData, 41982, 32);
		}

		internal static object DecodeText168()
		{
			return textEncoding.GetString((byte[])EncryptedData, 2278, 44);
		}

		internal static object DecodeText169()
		{
			return textEncoding.GetString((byte[])EncryptedData, 1264, 38);
		}

		internal static object DecodeText170()
		{
			return textEncoding.GetString((byte[])EncryptedData, 430, 38);
		}

		internal static object DecodeText171()
		{
			return textEncoding.GetString((byte[])EncryptedData, 39216, 26);
		}

		internal static object DecodeText172()
		{
			return textEncoding.GetString((byte[])EncryptedData, 49828, 16);
		}

		internal static object DecodeText173()
		{
			return textEncoding.GetString((byte[])EncryptedData, 85476, 32);
		}

		internal static object DecodeText174()
		{
			return textEncoding.GetString((byte[])EncryptedData, 85026, 28);
		}

		internal static object DecodeText175()
		{
			return textEncoding.GetString((byte[])EncryptedData, 84298, 26);
		}

		internal static object DecodeText176()
		{
			return textEncoding.GetString((byte[])EncryptedData, 28828, 34);
		}

		internal static object DecodeText177()
		{
			return textEncoding.GetString((byte[])EncryptedData, 37514, 32);
		}

		internal static object DecodeText178()
		{
			return textEncoding.GetString((byte[])EncryptedData, 82724, 48);
		}

		internal static object DecodeText179()
		{
			return textEncoding.GetString((byte[])EncryptedData, 81508, 30);
		}

		internal static object DecodeText180()
		{
			return textEncoding.GetString((byte[])EncryptedData, 80880, 38);
		}

		internal static object DecodeText181()
		{
			return textEncoding.GetString((byte[])EncryptedData, 79940, 32);
		}

		internal static object DecodeText182()
		{
			return textEncoding.GetString((byte[])EncryptedData, 79192, 20);
		}

		internal static object DecodeText183()
		{
			return textEncoding.GetString((byte[])EncryptedData, 78966, 38);
		}

		internal static object DecodeText184()
		{
			return textEncoding.GetString((byte[])EncryptedData, 78062, 40);
		}

		internal static object DecodeText185()
		{
			return textEncoding.GetString((byte[])EncryptedData, 77120, 20);
		}

		internal static object DecodeText186()
		{
			return textEncoding.GetString((byte[])EncryptedData, 15538, 8);
		}

		internal static object DecodeText187()
		{
			return textEncoding.GetString((byte[])EncryptedData, 76326, 30);
		}

		internal static object DecodeText188()
		{
			return textEncoding.GetString((byte[])EncryptedData, 30616, 46);
		}

		internal static object DecodeText189()
		{
			return textEncoding.GetString((byte[])EncryptedData, 29468, 34);
		}

		internal static object DecodeText190()
		{
			return textEncoding.GetString((byte[])EncryptedData, 28804, 24);
		}

		internal static object DecodeText191()
		{
			return textEncoding.GetString((byte[])EncryptedData, 75658, 36);
		}

		internal static object DecodeText192()
		{
			return textEncoding.GetString((byte[])EncryptedData, 74918, 28);
		}

		internal static object DecodeText193()
		{
			return textEncoding.GetString((byte[])EncryptedData, 74308, 40);
		}

		internal static object DecodeText194()
		{
			return textEncoding.GetString((byte[])EncryptedData, 73422, 34);
		}

		internal static object DecodeText195()
		{
			return textEncoding.GetString((byte[])EncryptedData, 72952, 26);
		}

		internal static object DecodeText196()
		{
			return textEncoding.GetString((byte[])EncryptedData, 71852, 38);
		}

		internal static object DecodeText197()
		{
			return textEncoding.GetString((byte[])EncryptedData, 70838, 42);
		}

		internal static object DecodeText198()
		{
			return textEncoding.GetString((byte[])EncryptedData, 44394, 36);
		}

		internal static object DecodeText199()
		{
			return textEncoding.GetString((byte[])EncryptedData, 51314, 30);
		}

		internal static object DecodeText200()
		{
			return textEncoding.GetString((byte[])EncryptedData, 50664, 50);
		}

		internal static object DecodeText201()
		{
			return textEncoding.GetString((byte[])EncryptedData, 49236, 18);
		}

		internal static object DecodeText202()
		{
			return textEncoding.GetString((byte[])EncryptedData, 48488, 10);
		}

		internal static object DecodeText203()
		{
			return textEncoding.GetString((byte[])EncryptedData, 47784, 28);
		}

		internal static object DecodeText204()
		{
			return textEncoding.GetString((byte[])EncryptedData, 47030, 22);
		}

		internal static object DecodeText205()
		{
			return textEncoding.GetString((byte[])EncryptedData, 46616, 22);
		}

		internal static object DecodeText206()
		{
			return textEncoding.GetString((byte[])EncryptedData, 11360, 4);
		}

		internal static object DecodeText207()
		{
			return textEncoding.GetString((byte[])EncryptedData, 45944, 38);
		}

		internal static object DecodeText208()
		{
			return textEncoding.GetString((byte[])EncryptedData, 44880, 18);
		}

		internal static object DecodeText209()
		{
			return textEncoding.GetString((byte[])EncryptedData, 44558, 18);
		}

		internal static object DecodeText210()
		{
			// Overlaps DecodeText025 and DecodeText199 from neither side, but DecodeText200's
			// slice, 50664 to 50713, ends before DecodeText025 starts at 50782. Table positions
			// here are not in accessor order, so check neighbours by offset, not by name, before
			// changing a range.
			return textEncoding.GetString((byte[])EncryptedData, 50920, 72);
		}

		internal static object DecodeText211()
		{
			return textEncoding.GetString((byte[])EncryptedData, 9116, 24);
		}

		internal static object DecodeText212()
		{
			return textEncoding.GetString((byte[])EncryptedData, 54226, 26);
		}

		internal static object DecodeText213()
		{
			return textEncoding.GetString((byte[])EncryptedData, 53688, 74);
		}

		internal static object DecodeText214()
		{
			return textEncoding.GetString((byte[])EncryptedData, 51800, 16);
		}

		internal static object DecodeText215()
		{
			return textEncoding.GetString((byte[])EncryptedData, 77182, 20);
		}

		internal static object DecodeText216()
		{
			return textEncoding.GetString((byte[])EncryptedData, 69760, 48);
		}

		internal static object DecodeText217()
		{
			return textEncoding.GetString((byte[])EncryptedData, 68862, 34);
		}

		internal static object DecodeText218()
		{
			return textEncoding.GetString((byte[])EncryptedData, 37226, 20);
		}

		internal static object DecodeText219()
		{
			return textEncoding.GetString((byte[])EncryptedData, 67672, 28);
		}

		internal static object DecodeText220()
		{
			return textEncoding.GetString((byte[])EncryptedData, 67140, 48);
		}

		internal static object DecodeText221()
		{
			return textEncoding.GetString((byte[])EncryptedData, 65962, 28);
		}

		internal static object DecodeText222()
		{
			return textEncoding.GetString((byte[])EncryptedData, 70380, 22);
		}

		internal static object DecodeText223()
		{
			return textEncoding.GetString((byte[])EncryptedData, 65486, 30);
		}

		internal static object DecodeText224()
		{
			return textEncoding.GetString((byte[])EncryptedData, 64640, 34);
		}

		internal static object DecodeText225()
		{
			return textEncoding.GetString((byte[])EncryptedData, 63962, 30);
		}

		internal static object DecodeText226()
		{
			return textEncoding.GetString((byte[])EncryptedData, 63310, 18);
		}

		internal static object DecodeText227()
		{
			return textEncoding.GetString((byte[])EncryptedData, 63020, 16);
		}

		internal static object DecodeText228()
		{
			return textEncoding.GetString((byte[])EncryptedData, 15102, 40);
		}

		internal static object DecodeText229()
		{
			return textEncoding.GetString((byte[])EncryptedData, 61794, 34);
		}

		internal static object DecodeText230()
		{
			return textEncoding.GetString((byte[])EncryptedData, 2586, 8);
		}

		internal static object DecodeText231()
		{
			return textEncoding.GetString((byte[])EncryptedData, 60820, 28);
		}

		internal static object DecodeText232()
		{
			return textEncoding.GetString((byte[])EncryptedData, 60266, 28);
		}

		internal static object DecodeText233()
		{
			return textEncoding.GetString((byte[])EncryptedData, 59680, 24);
		}

		internal static object DecodeText234()
		{
			return textEncoding.GetString((byte[])EncryptedData, 59268, 10);
		}

		internal static object DecodeText235()
		{
			return textEncoding.GetString((byte[])EncryptedData, 58988, 18);
		}

		internal static object DecodeText236()
		{
			return textEncoding.GetString((byte[])EncryptedData, 74964, 54);
		}

		internal static object DecodeText237()
		{
			return textEncoding.GetString((byte[])EncryptedData, 81246, 42);
		}

		internal static object DecodeText238()
		{
			return textEncoding.GetString((byte[])EncryptedData, 57932, 36);
		}

		internal static object DecodeText239()
		{
			return textEncoding.GetString((byte[])EncryptedData, 56950, 18);
		}

		internal static object DecodeText240()
		{
			// DecodeText241 reads the first 16 of these 18 bytes at 3114.
			return textEncoding.GetString((byte[])EncryptedData, 3114, 18);
		}

		internal static object DecodeText241()
		{
			return textEncoding.GetString((byte[])EncryptedData, 3114, 16);
		}

		internal static object DecodeText242()
		{
			return textEncoding.GetString((byte[])EncryptedData, 22970, 14);
		}

		internal static object DecodeText243()
		{
			return textEncoding.GetString((byte[])EncryptedData, 2130, 14);
		}

		internal static object DecodeText244()
		{
			return textEncoding.GetString((byte[])EncryptedData, 85462, 14);
		}

		internal static object DecodeText245()
		{
			return textEncoding.GetString((byte[])EncryptedData, 1768, 14);
		}

		internal static object DecodeText246()
		{
			return textEncoding.GetString((byte[])EncryptedData, 22154, 8);
		}

		internal static object DecodeText247()
		{
			return textEncoding.GetString((byte[])EncryptedData, 1024, 6);
		}

		internal static object DecodeText248()
		{
			return textEncoding.GetString((byte[])EncryptedData, 70666, 44);
		}

		internal static object DecodeText249()
		{
			return textEncoding.GetString((byte[])EncryptedData, 17592, 22);
		}

		internal static object DecodeText250()
		{
			return textEncoding.GetString((byte[])EncryptedData, 15592, 24);
		}

		internal static object DecodeText251()
		{
			return textEncoding.GetString((byte[])EncryptedData, 83422, 72);
		}

		internal static object DecodeText252()
		{
			return textEncoding.GetString((byte[])EncryptedData, 20112, 12);
		}

		internal static object DecodeText253()
		{
			return textEncoding.GetString((byte[])EncryptedData, 81398, 30);
		}

		internal static object DecodeText254()
		{
			return textEncoding.GetString((byte[])EncryptedData, 35520, 22);
		}

		internal static object DecodeText255()
		{
			return textEncoding.GetString((byte[])EncryptedData, 80206, 34);
		}

		internal static object DecodeText256()
		{
			return textEncoding.GetString((byte[])EncryptedData, 41346, 36);
		}

		internal static object DecodeText257()
		{
			return textEncoding.GetString((byte[])EncryptedData, 3808, 6);
		}

		internal static object DecodeText258()
		{
			return textEncoding.GetString((byte[])EncryptedData, 40502, 38);
		}

		internal static object DecodeText259()
		{
			return textEncoding.GetString((byte[])EncryptedData, 3232, 8);
		}

		internal static object DecodeText260()
		{
			return textEncoding.GetString((byte[])EncryptedData, 79234, 38);
		}

		internal static object DecodeText261()
		{
			return textEncoding.GetString((byte[])EncryptedData, 20064, 8);
		}

		internal static object DecodeText262()
		{
			// DecodeText263 reads the first 62 of these 74 bytes at 76878. Changing the shared
			// bytes changes both texts.
			return textEncoding.GetString((byte[])EncryptedData, 76878, 74);
		}

		internal static object DecodeText263()
		{
			// Reads the first 62 of the 74 bytes that DecodeText262 uses from 76878.
			return textEncoding.GetString((byte[])EncryptedData, 76878, 62);
		}

		internal static object DecodeText264()
		{
			return textEncoding.GetString((byte[])EncryptedData, 73972, 54);
		}

		internal static object DecodeText265()
		{
			return textEncoding.GetString((byte[])EncryptedData, 73002, 38);
		}

		internal static object DecodeText266()
		{
			return textEncoding.GetString((byte[])EncryptedData, 71790, 34);
		}

		internal static object DecodeText267()
		{
			return textEncoding.GetString((byte[])EncryptedData, 26126, 22);
		}

		/// <summary>
		/// Holds every text as one byte table, typed as object. Each accessor casts it back to
		/// byte[], so anything else stored here makes every accessor throw InvalidCastException. A
		/// null value makes them throw ArgumentNullException instead.
		/// </summary>
		private static readonly object EncryptedData;

		/// <summary>
		/// Turns each byte slice into text. Every offset and count in this class is in bytes, not
		/// characters, so they only hold for the encoding the table was written with.
		/// </summary>
		private static readonly Encoding textEncoding;
	}
}
