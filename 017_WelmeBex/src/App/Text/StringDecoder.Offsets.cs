namespace App.Text
{
    internal partial class StringDecoder
    {
        /// <summary>
        /// Each accessor decodes a fixed slice of the shared byte table. The name gives the slice:
        /// DecodeAt972Len8 reads 8 bytes starting at offset 972, so it covers bytes 972 to 979.
        /// Nothing is cached, so every call builds a new string. The result is typed object, so
        /// callers must cast it to string.
        /// </summary>
        internal static object DecodeAt972Len8() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 972, 8); }
        /// <summary>
        /// The table is read-only here. Any write to EncryptedData or swap of textEncoding changes
        /// the text returned by every accessor that reads the affected range.
        /// </summary>
        internal static object DecodeAt52734Len36() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 52734, 36); }
        internal static object DecodeAt11580Len14() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 11580, 14); }
        internal static object DecodeAt85742Len38() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 85742, 38); }
        internal static object DecodeAt85286Len44() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 85286, 44); }
        internal static object DecodeAt15634Len44() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 15634, 44); }
        internal static object DecodeAt83180Len54() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 83180, 54); }
        internal static object DecodeAt81792Len54() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 81792, 54); }
        internal static object DecodeAt80662Len54() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 80662, 54); }
        internal static object DecodeAt24236Len38() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 24236, 38); }
        internal static object DecodeAt13040Len20() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 13040, 20); }
        internal static object DecodeAt14990Len34() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 14990, 34); }
        internal static object DecodeAt13860Len20() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 13860, 20); }
        internal static object DecodeAt1264Len6() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 1264, 6); }
        internal static object DecodeAt13272Len10() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 13272, 10); }
        internal static object DecodeAt2252Len8() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 2252, 8); }
        internal static object DecodeAt22204Len52() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 22204, 52); }
        internal static object DecodeAt20884Len46() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 20884, 46); }
        internal static object DecodeAt19768Len34() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 19768, 34); }
        internal static object DecodeAt44682Len30() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 44682, 30); }
        internal static object DecodeAt19216Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 19216, 22); }
        internal static object DecodeAt38596Len34() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 38596, 34); }
        internal static object DecodeAt17782Len48() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 17782, 48); }
        internal static object DecodeAt58620Len48() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 58620, 48); }
        internal static object DecodeAt33818Len20() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 33818, 20); }
        internal static object DecodeAt51424Len16() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 51424, 16); }
        internal static object DecodeAt21042Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 21042, 22); }
        internal static object DecodeAt33648Len18() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 33648, 18); }
        internal static object DecodeAt75544Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 75544, 22); }
        internal static object DecodeAt31096Len42() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 31096, 42); }
        internal static object DecodeAt29278Len42() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 29278, 42); }
        internal static object DecodeAt28098Len42() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 28098, 42); }
        internal static object DecodeAt26936Len34() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 26936, 34); }
        internal static object DecodeAt45356Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 45356, 22); }
        internal static object DecodeAt26094Len32() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 26094, 32); }
        internal static object DecodeAt25444Len34() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 25444, 34); }
        internal static object DecodeAt19986Len12() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 19986, 12); }
        internal static object DecodeAt24622Len34() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 24622, 34); }
        internal static object DecodeAt84324Len40() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 84324, 40); }
        internal static object DecodeAt44942Len54() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 44942, 54); }
        internal static object DecodeAt36746Len38() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 36746, 38); }
        internal static object DecodeAt14804Len32() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 14804, 32); }
        internal static object DecodeAt42118Len16() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 42118, 16); }
        internal static object DecodeAt12624Len48() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 12624, 48); }
        internal static object DecodeAt40688Len48() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 40688, 48); }
        internal static object DecodeAt55436Len30() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 55436, 30); }
        internal static object DecodeAt70440Len20() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 70440, 20); }
        internal static object DecodeAt38374Len32() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 38374, 32); }
        internal static object DecodeAt37856Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 37856, 22); }
        internal static object DecodeAt69720Len40() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 69720, 40); }
        internal static object DecodeAt36554Len30() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 36554, 30); }
        internal static object DecodeAt35852Len24() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 35852, 24); }
        internal static object DecodeAt35380Len26() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 35380, 26); }
        internal static object DecodeAt72294Len48() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 72294, 48); }
        internal static object DecodeAt33484Len20() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 33484, 20); }
        internal static object DecodeAt62214Len32() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 62214, 32); }
        internal static object DecodeAt61498Len36() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 61498, 36); }
        internal static object DecodeAt60622Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 60622, 22); }
        internal static object DecodeAt60156Len26() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 60156, 26); }
        internal static object DecodeAt59648Len32() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 59648, 32); }
        internal static object DecodeAt7056Len24() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 7056, 24); }
        internal static object DecodeAt59006Len36() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 59006, 36); }
        internal static object DecodeAt58352Len32() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 58352, 32); }
        internal static object DecodeAt57706Len34() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 57706, 34); }
        internal static object DecodeAt56800Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 56800, 28); }
        internal static object DecodeAt56180Len26() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 56180, 26); }
        internal static object DecodeAt55694Len20() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 55694, 20); }
        internal static object DecodeAt55290Len26() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 55290, 26); }
        internal static object DecodeAt54696Len20() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 54696, 20); }
        /// <summary>
        /// This slice ends at byte 30847 (30784 + 64 − 1). DecodeAt30848Len12 starts directly after
        /// it, so the two slices touch without overlapping.
        /// </summary>
        internal static object DecodeAt30784Len64() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 30784, 64); }
        internal static object DecodeAt53042Len54() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 53042, 54); }
        internal static object DecodeAt1012Len8() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 1012, 8); }
        internal static object DecodeAt51504Len58() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 51504, 58); }
        internal static object DecodeAt30848Len12() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 30848, 12); }
        internal static object DecodeAt49514Len30() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 49514, 30); }
        internal static object DecodeAt48922Len30() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 48922, 30); }
        internal static object DecodeAt47422Len40() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 47422, 40); }
        internal static object DecodeAt46522Len30() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 46522, 30); }
        internal static object DecodeAt45776Len30() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 45776, 30); }
        internal static object DecodeAt15262Len10() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 15262, 10); }
        internal static object DecodeAt69408Len40() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 69408, 40); }
        internal static object DecodeAt68576Len38() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 68576, 38); }
        internal static object DecodeAt13910Len12() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 13910, 12); }
        internal static object DecodeAt67598Len46() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 67598, 46); }
        internal static object DecodeAt79360Len40() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 79360, 40); }
        internal static object DecodeAt74534Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 74534, 28); }
        internal static object DecodeAt23376Len8() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 23376, 8); }
        internal static object DecodeAt83538Len18() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 83538, 18); }
        internal static object DecodeAt776Len6() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 776, 6); }
        internal static object DecodeAt64278Len34() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 64278, 34); }
        internal static object DecodeAt35338Len14() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 35338, 14); }
        internal static object DecodeAt45752Len24() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 45752, 24); }
        internal static object DecodeAt72902Len50() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 72902, 50); }
        internal static object DecodeAt71056Len12() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 71056, 12); }
        internal static object DecodeAt21064Len12() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 21064, 12); }
        internal static object DecodeAt73388Len34() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 73388, 34); }
        internal static object DecodeAt74400Len44() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 74400, 44); }
        internal static object DecodeAt2322Len20() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 2322, 20); }
        internal static object DecodeAt44158Len42() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 44158, 42); }
        internal static object DecodeAt43074Len36() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 43074, 36); }
        internal static object DecodeAt53252Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 53252, 28); }
        internal static object DecodeAt73112Len34() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 73112, 34); }
        internal static object DecodeAt40736Len20() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 40736, 20); }
        internal static object DecodeAt33504Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 33504, 28); }
        internal static object DecodeAt244Len14() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 244, 14); }
        /// <summary>
        /// This starts at the same offset as DecodeAt44942Len54 but reads 8 fewer bytes. Its text
        /// is a prefix of that one, so both depend on bytes 44942 to 44987.
        /// </summary>
        internal static object DecodeAt44942Len46() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 44942, 46); }
        internal static object DecodeAt31366Len26() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 31366, 26); }
        internal static object DecodeAt37980Len12() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 37980, 12); }
        internal static object DecodeAt37816Len40() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 37816, 40); }
        internal static object DecodeAt36996Len44() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 36996, 44); }
        internal static object DecodeAt67348Len20() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 67348, 20); }
        internal static object DecodeAt52158Len44() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 52158, 44); }
        internal static object DecodeAt34556Len20() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 34556, 20); }
        internal static object DecodeAt75382Len48() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 75382, 48); }
        internal static object DecodeAt33300Len36() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 33300, 36); }
        internal static object DecodeAt32480Len52() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 32480, 52); }
        internal static object DecodeAt26066Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 26066, 28); }
        internal static object DecodeAt46738Len36() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 46738, 36); }
        internal static object DecodeAt51740Len24() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 51740, 24); }
        internal static object DecodeAt29226Len52() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 29226, 52); }
        internal static object DecodeAt28466Len42() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 28466, 42); }
        internal static object DecodeAt65716Len44() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 65716, 44); }
        internal static object DecodeAt26382Len42() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 26382, 42); }
        internal static object DecodeAt15694Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 15694, 28); }
        internal static object DecodeAt37546Len50() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 37546, 50); }
        internal static object DecodeAt23470Len38() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 23470, 38); }
        internal static object DecodeAt22338Len50() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 22338, 50); }
        internal static object DecodeAt20998Len44() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 20998, 44); }
        internal static object DecodeAt76356Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 76356, 28); }
        internal static object DecodeAt76858Len20() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 76858, 20); }
        /// <summary>
        /// This shares offset 15262 with DecodeAt15262Len10. The 10-byte slice is the start of this
        /// 40-byte one, so editing bytes 15262 to 15271 changes both strings.
        /// </summary>
        internal static object DecodeAt15262Len40() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 15262, 40); }
        internal static object DecodeAt14328Len40() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 14328, 40); }
        internal static object DecodeAt79114Len34() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 79114, 34); }
        internal static object DecodeAt9512Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 9512, 28); }
        internal static object DecodeAt53780Len20() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 53780, 20); }
        internal static object DecodeAt43712Len40() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 43712, 40); }
        internal static object DecodeAt11162Len34() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 11162, 34); }
        internal static object DecodeAt60182Len56() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 60182, 56); }
        internal static object DecodeAt8180Len46() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 8180, 46); }
        internal static object DecodeAt26336Len46() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 26336, 46); }
        internal static object DecodeAt6494Len34() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 6494, 34); }
        internal static object DecodeAt61700Len26() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 61700, 26); }
        internal static object DecodeAt78366Len12() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 78366, 12); }
        internal static object DecodeAt4544Len40() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 4544, 40); }
        internal static object DecodeAt81590Len44() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 81590, 44); }
        internal static object DecodeAt29570Len44() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 29570, 44); }
        internal static object DecodeAt14760Len44() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 14760, 44); }
        /// <summary>
        /// This shares offset 1012 with DecodeAt1012Len8. The first 8 bytes of this slice are that
        /// accessor's whole text.
        /// </summary>
        internal static object DecodeAt1012Len20() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 1012, 20); }
        internal static object DecodeAt546Len50() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 546, 50); }
        /// <summary>
        /// This shares offset 26066 with DecodeAt26066Len28 and reads 2 bytes fewer, so under a
        /// two-byte encoding it drops exactly the last character of that text.
        /// </summary>
        internal static object DecodeAt26066Len26() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 26066, 26); }
        internal static object DecodeAt78846Len54() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 78846, 54); }
        internal static object DecodeAt8424Len30() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 8424, 30); }
        internal static object DecodeAt43160Len36() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 43160, 36); }
        internal static object DecodeAt52658Len24() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 52658, 24); }
        internal static object DecodeAt25568Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 25568, 22); }
        internal static object DecodeAt80808Len72() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 80808, 72); }
        internal static object DecodeAt15142Len18() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 15142, 18); }
        internal static object DecodeAt79004Len20() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 79004, 20); }
        internal static object DecodeAt42562Len68() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 42562, 68); }
        internal static object DecodeAt1390Len66() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 1390, 66); }
        internal static object DecodeAt75430Len50() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 75430, 50); }
        internal static object DecodeAt46854Len78() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 46854, 78); }
        internal static object DecodeAt21516Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 21516, 22); }
        internal static object DecodeAt48912Len10() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 48912, 10); }
        internal static object DecodeAt27850Len10() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 27850, 10); }
        internal static object DecodeAt49614Len10() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 49614, 10); }
        internal static object DecodeAt54800Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 54800, 22); }
        internal static object DecodeAt29502Len12() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 29502, 12); }
        /// <summary>
        /// This slice spans bytes 21496 to 21601. It contains DecodeAt21516Len22 (bytes 21516 to
        /// 21537) entirely, so changing those bytes alters both strings.
        /// </summary>
        internal static object DecodeAt21496Len106() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 21496, 106); }
        internal static object DecodeAt51896Len88() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 51896, 88); }
        internal static object DecodeAt15222Len12() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 15222, 12); }
        internal static object DecodeAt55714Len24() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 55714, 24); }
        internal static object DecodeAt58796Len16() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 58796, 16); }
        internal static object DecodeAt2686Len14() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 2686, 14); }
        internal static object DecodeAt3702Len20() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 3702, 20); }
        internal static object DecodeAt10378Len16() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 10378, 16); }
        internal static object DecodeAt21076Len16() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 21076, 16); }
        internal static object DecodeAt79212Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 79212, 22); }
        internal static object DecodeAt74796Len16() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 74796, 16); }
        internal static object DecodeAt51034Len24() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 51034, 24); }
        internal static object DecodeAt60034Len30() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 60034, 30); }
        internal static object DecodeAt43306Len26() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 43306, 26); }
        internal static object DecodeAt58162Len32() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 58162, 32); }
        internal static object DecodeAt29070Len18() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 29070, 18); }
        internal static object DecodeAt56998Len20() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 56998, 20); }
        internal static object DecodeAt24462Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 24462, 22); }
        internal static object DecodeAt65178Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 65178, 22); }
        internal static object DecodeAt64420Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 64420, 22); }
        internal static object DecodeAt63992Len16() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 63992, 16); }
        internal static object DecodeAt63588Len16() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 63588, 16); }
        internal static object DecodeAt19048Len18() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 19048, 18); }
        internal static object DecodeAt62526Len18() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 62526, 18); }
        internal static object DecodeAt4208Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 4208, 22); }
        /// <summary>
        /// This slice ends at byte 52157 (52066 + 92 − 1). DecodeAt52158Len44 begins at the very
        /// next byte, so any change to this length would overlap that slice.
        /// </summary>
        internal static object DecodeAt52066Len92() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 52066, 92); }
        internal static object DecodeAt70460Len42() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 70460, 42); }
        internal static object DecodeAt8768Len54() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 8768, 54); }
        internal static object DecodeAt69004Len58() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 69004, 58); }
        internal static object DecodeAt3494Len26() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 3494, 26); }
        internal static object DecodeAt71324Len16() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 71324, 16); }
        internal static object DecodeAt23398Len38() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 23398, 38); }
        internal static object DecodeAt41064Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 41064, 28); }
        internal static object DecodeAt40404Len12() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 40404, 12); }
        internal static object DecodeAt40142Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 40142, 22); }
        internal static object DecodeAt51010Len24() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 51010, 24); }
        /// <summary>
        /// This shares offset 23398 with DecodeAt23398Len38 and reads 2 bytes more. Under a
        /// two-byte encoding that is one extra character after that text.
        /// </summary>
        internal static object DecodeAt23398Len40() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 23398, 40); }
        internal static object DecodeAt74444Len26() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 74444, 26); }
        internal static object DecodeAt53374Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 53374, 22); }
        internal static object DecodeAt48388Len26() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 48388, 26); }
        /// <summary>
        /// At 4 bytes this is one of the shortest slices, two characters under a two-byte encoding.
        /// An off-by-two error in its offset shifts it by a whole character.
        /// </summary>
        internal static object DecodeAt26972Len4() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 26972, 4); }
        internal static object DecodeAt36626Len40() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 36626, 40); }
        internal static object DecodeAt35684Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 35684, 28); }
        internal static object DecodeAt2674Len38() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 2674, 38); }
        internal static object DecodeAt34260Len40() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 34260, 40); }
        internal static object DecodeAt11196Len32() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 11196, 32); }
        internal static object DecodeAt32866Len4() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 32866, 4); }
        internal static object DecodeAt82848Len34() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 82848, 34); }
        internal static object DecodeAt8334Len18() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 8334, 18); }
        internal static object DecodeAt64008Len40() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 64008, 40); }
        internal static object DecodeAt42194Len40() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 42194, 40); }
        internal static object DecodeAt29728Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 29728, 28); }
        internal static object DecodeAt29088Len14() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 29088, 14); }
        internal static object DecodeAt5212Len44() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 5212, 44); }
        internal static object DecodeAt28176Len34() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 28176, 34); }
        internal static object DecodeAt27248Len12() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 27248, 12); }
        internal static object DecodeAt26908Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 26908, 28); }
        internal static object DecodeAt77540Len30() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 77540, 30); }
        internal static object DecodeAt25684Len46() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 25684, 46); }
        internal static object DecodeAt24764Len32() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 24764, 32); }
        internal static object DecodeAt24054Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 24054, 28); }
        internal static object DecodeAt22600Len32() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 22600, 32); }
        internal static object DecodeAt84168Len46() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 84168, 46); }
        internal static object DecodeAt20792Len34() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 20792, 34); }
        internal static object DecodeAt19916Len44() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 19916, 44); }
        internal static object DecodeAt50334Len46() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 50334, 46); }
        internal static object DecodeAt18150Len38() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 18150, 38); }
        internal static object DecodeAt16960Len40() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 16960, 40); }
        /// <summary>
        /// This shares offset 5212 with DecodeAt5212Len44 and reads 2 more bytes, so the two
        /// strings overlap for 44 bytes.
        /// </summary>
        internal static object DecodeAt5212Len46() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 5212, 46); }
        internal static object DecodeAt14470Len46() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 14470, 46); }
        internal static object DecodeAt13760Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 13760, 22); }
        internal static object DecodeAt13366Len8() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 13366, 8); }
        internal static object DecodeAt13198Len24() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 13198, 24); }
        internal static object DecodeAt9258Len10() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 9258, 10); }
        internal static object DecodeAt4492Len40() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 4492, 40); }
        internal static object DecodeAt2712Len26() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 2712, 26); }
        internal static object DecodeAt10950Len30() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 10950, 30); }
        internal static object DecodeAt10366Len40() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 10366, 40); }
        internal static object DecodeAt9396Len36() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 9396, 36); }
        internal static object DecodeAt8326Len42() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 8326, 42); }
        internal static object DecodeAt7436Len32() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 7436, 32); }
        internal static object DecodeAt75292Len42() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 75292, 42); }
        internal static object DecodeAt39928Len46() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 39928, 46); }
        /// <summary>
        /// This shares offset 4492 with DecodeAt4492Len40. Bytes 4492 to 4531 feed both strings.
        /// </summary>
        internal static object DecodeAt4492Len52() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 4492, 52); }
        internal static object DecodeAt3634Len24() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 3634, 24); }
        internal static object DecodeAt3290Len14() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 3290, 14); }
        internal static object DecodeAt20572Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 20572, 28); }
        internal static object DecodeAt2144Len34() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 2144, 34); }
        internal static object DecodeAt1334Len46() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 1334, 46); }
        internal static object DecodeAt298Len34() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 298, 34); }
        internal static object DecodeAt31222Len36() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 31222, 36); }
        internal static object DecodeAt34576Len14() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 34576, 14); }
        internal static object DecodeAt798Len24() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 798, 24); }
        internal static object DecodeAt29832Len14() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 29832, 14); }
        internal static object DecodeAt84214Len40() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 84214, 40); }
        internal static object DecodeAt83000Len4() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 83000, 4); }
        internal static object DecodeAt22908Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 22908, 28); }
        internal static object DecodeAt82350Len48() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 82350, 48); }
        internal static object DecodeAt81094Len38() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 81094, 38); }
        internal static object DecodeAt484Len40() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 484, 40); }
        internal static object DecodeAt484Len56() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 484, 56); }
        internal static object DecodeAt608Len6() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 608, 6); }
        internal static object DecodeAt702Len14() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 702, 14); }
        internal static object DecodeAt716Len4() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 716, 4); }
        internal static object DecodeAt758Len8() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 758, 8); }
        internal static object DecodeAt790Len6() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 790, 6); }
        internal static object DecodeAt900Len18() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 900, 18); }
        internal static object DecodeAt2166Len60() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 2166, 60); }
        internal static object DecodeAt2222Len4() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 2222, 4); }
        internal static object DecodeAt2406Len6() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 2406, 6); }
        internal static object DecodeAt3280Len34() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 3280, 34); }
        internal static object DecodeAt3444Len20() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 3444, 20); }
        internal static object DecodeAt3760Len26() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 3760, 26); }
        internal static object DecodeAt4188Len20() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 4188, 20); }
        internal static object DecodeAt4396Len14() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 4396, 14); }
        internal static object DecodeAt5806Len6() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 5806, 6); }
        internal static object DecodeAt5992Len34() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 5992, 34); }
        internal static object DecodeAt6750Len38() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 6750, 38); }
        internal static object DecodeAt7134Len18() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 7134, 18); }
        internal static object DecodeAt7140Len12() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 7140, 12); }
        internal static object DecodeAt8398Len14() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 8398, 14); }
        internal static object DecodeAt8412Len48() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 8412, 48); }
        internal static object DecodeAt8428Len32() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 8428, 32); }
        internal static object DecodeAt8444Len16() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 8444, 16); }
        internal static object DecodeAt8830Len6() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 8830, 6); }
        internal static object DecodeAt8832Len2() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 8832, 2); }
        internal static object DecodeAt9692Len52() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 9692, 52); }
        internal static object DecodeAt11042Len14() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 11042, 14); }
        internal static object DecodeAt11042Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 11042, 22); }
        internal static object DecodeAt11056Len8() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 11056, 8); }
        internal static object DecodeAt11930Len32() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 11930, 32); }
        internal static object DecodeAt11930Len48() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 11930, 48); }
        internal static object DecodeAt12514Len8() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 12514, 8); }
        internal static object DecodeAt13266Len52() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 13266, 52); }
        internal static object DecodeAt13568Len16() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 13568, 16); }
        internal static object DecodeAt13748Len12() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 13748, 12); }
        internal static object DecodeAt13868Len8() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 13868, 8); }
        internal static object DecodeAt14070Len12() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 14070, 12); }
        internal static object DecodeAt14530Len12() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 14530, 12); }
        internal static object DecodeAt14832Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 14832, 22); }
        internal static object DecodeAt15000Len10() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 15000, 10); }
        internal static object DecodeAt15724Len8() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 15724, 8); }
        internal static object DecodeAt16128Len26() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 16128, 26); }
        internal static object DecodeAt16830Len8() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 16830, 8); }
        internal static object DecodeAt16830Len14() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 16830, 14); }
        internal static object DecodeAt17746Len18() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 17746, 18); }
        internal static object DecodeAt17960Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 17960, 22); }
        internal static object DecodeAt18586Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 18586, 28); }
        internal static object DecodeAt19458Len38() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 19458, 38); }
        internal static object DecodeAt20874Len42() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 20874, 42); }
        internal static object DecodeAt20894Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 20894, 22); }
        internal static object DecodeAt22322Len24() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 22322, 24); }
        internal static object DecodeAt22482Len10() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 22482, 10); }
        internal static object DecodeAt22880Len12() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 22880, 12); }
        internal static object DecodeAt23378Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 23378, 22); }
        internal static object DecodeAt23378Len26() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 23378, 26); }
        internal static object DecodeAt23384Len20() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 23384, 20); }
        internal static object DecodeAt24050Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 24050, 28); }
        internal static object DecodeAt24072Len6() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 24072, 6); }
        internal static object DecodeAt25272Len24() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 25272, 24); }
        internal static object DecodeAt25696Len14() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 25696, 14); }
        internal static object DecodeAt26316Len34() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 26316, 34); }
        internal static object DecodeAt26784Len14() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 26784, 14); }
        internal static object DecodeAt27262Len8() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 27262, 8); }
        internal static object DecodeAt27270Len24() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 27270, 24); }
        internal static object DecodeAt28388Len32() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 28388, 32); }
        internal static object DecodeAt30026Len30() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 30026, 30); }
        internal static object DecodeAt30302Len18() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 30302, 18); }
        internal static object DecodeAt31676Len2() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 31676, 2); }
        internal static object DecodeAt32134Len24() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 32134, 24); }
        internal static object DecodeAt32706Len30() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 32706, 30); }
        internal static object DecodeAt34188Len16() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 34188, 16); }
        internal static object DecodeAt34356Len68() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 34356, 68); }
        internal static object DecodeAt35172Len36() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 35172, 36); }
        internal static object DecodeAt35300Len26() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 35300, 26); }
        internal static object DecodeAt37078Len76() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 37078, 76); }
        internal static object DecodeAt37540Len30() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 37540, 30); }
        internal static object DecodeAt42050Len4() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 42050, 4); }
        internal static object DecodeAt42314Len90() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 42314, 90); }
        internal static object DecodeAt42668Len6() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 42668, 6); }
        internal static object DecodeAt47198Len26() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 47198, 26); }
        internal static object DecodeAt47224Len40() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 47224, 40); }
        internal static object DecodeAt47284Len8() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 47284, 8); }
        internal static object DecodeAt47844Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 47844, 22); }
        internal static object DecodeAt49220Len6() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 49220, 6); }
        internal static object DecodeAt49836Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 49836, 22); }
        internal static object DecodeAt50470Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 50470, 28); }
        internal static object DecodeAt50868Len6() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 50868, 6); }
        internal static object DecodeAt51768Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 51768, 28); }
        internal static object DecodeAt54676Len6() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 54676, 6); }
        internal static object DecodeAt58898Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 58898, 22); }
        internal static object DecodeAt61254Len6() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 61254, 6); }
        internal static object DecodeAt63010Len34() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 63010, 34); }
        internal static object DecodeAt65846Len32() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 65846, 32); }
        internal static object DecodeAt65868Len8() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 65868, 8); }
        internal static object DecodeAt66130Len26() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 66130, 26); }
        internal static object DecodeAt67168Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 67168, 28); }
        internal static object DecodeAt67168Len32() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 67168, 32); }
        internal static object DecodeAt67940Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 67940, 28); }
        internal static object DecodeAt68540Len16() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 68540, 16); }
        internal static object DecodeAt68556Len18() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 68556, 18); }
        internal static object DecodeAt69904Len16() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 69904, 16); }
        internal static object DecodeAt70080Len14() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 70080, 14); }
        internal static object DecodeAt72830Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 72830, 28); }
        internal static object DecodeAt72830Len42() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 72830, 42); }
        internal static object DecodeAt73982Len18() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 73982, 18); }
        internal static object DecodeAt74340Len16() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 74340, 16); }
        internal static object DecodeAt77728Len26() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 77728, 26); }
        internal static object DecodeAt78236Len16() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 78236, 16); }
        internal static object DecodeAt80410Len8() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 80410, 8); }
        internal static object DecodeAt81014Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 81014, 22); }
        internal static object DecodeAt82076Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 82076, 22); }
        internal static object DecodeAt82826Len24() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 82826, 24); }
        internal static object DecodeAt83502Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 83502, 22); }
        internal static object DecodeAt84506Len38() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 84506, 38); }
        internal static object DecodeAt88436Len10() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 88436, 10); }
        internal static object DecodeAt89232Len54() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 89232, 54); }
        internal static object DecodeAt91076Len16() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 91076, 16); }
        internal static object DecodeAt91492Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 91492, 28); }
        internal static object DecodeAt92044Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 92044, 22); }
        internal static object DecodeAt92374Len10() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 92374, 10); }
        internal static object DecodeAt93634Len32() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 93634, 32); }
        internal static object DecodeAt94974Len32() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 94974, 32); }
        internal static object DecodeAt95878Len24() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 95878, 24); }
        internal static object DecodeAt95878Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 95878, 28); }
        internal static object DecodeAt96370Len36() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 96370, 36); }
        internal static object DecodeAt97016Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 97016, 22); }
        internal static object DecodeAt97728Len24() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 97728, 24); }
        internal static object DecodeAt97772Len6() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 97772, 6); }
        internal static object DecodeAt99956Len50() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 99956, 50); }
        internal static object DecodeAt104436Len10() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 104436, 10); }
        internal static object DecodeAt107850Len28() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 107850, 28); }
        internal static object DecodeAt108788Len30() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 108788, 30); }
        internal static object DecodeAt109302Len30() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 109302, 30); }
        internal static object DecodeAt114548Len34() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 114548, 34); }
        internal static object DecodeAt126586Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 126586, 22); }
        internal static object DecodeAt139478Len12() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 139478, 12); }
        internal static object DecodeAt150854Len14() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 150854, 14); }
        internal static object DecodeAt160536Len18() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 160536, 18); }
        internal static object DecodeAt167864Len38() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 167864, 38); }
        internal static object DecodeAt174190Len46() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 174190, 46); }
        internal static object DecodeAt188926Len20() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 188926, 20); }
        internal static object DecodeAt189064Len8() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 189064, 8); }
        internal static object DecodeAt189160Len8() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 189160, 8); }
        internal static object DecodeAt189676Len16() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 189676, 16); }
        internal static object DecodeAt189830Len6() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 189830, 6); }
        internal static object DecodeAt189948Len10() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 189948, 10); }
        internal static object DecodeAt191726Len90() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 191726, 90); }
        internal static object DecodeAt193084Len22() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 193084, 22); }
        internal static object DecodeAt193762Len36() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 193762, 36); }
        // DecodeBlock10422x12 reads the range this name gives, so this one reads a range of its own.
        internal static object DecodeAt10422Len12() { return ((System.Text.Encoding)StringDecoder.textEncoding).GetString((byte[])StringDecoder.EncryptedData, 221938, 12); }
    }
}
