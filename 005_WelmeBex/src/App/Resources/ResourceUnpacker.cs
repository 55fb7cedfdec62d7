/*
 * Returns fixed text fragments from one shared encoded block: each reader casts the static
 * encoding object to System.Text.Encoding and the static blob object to a byte array, then decodes
 * the byte range given by its own hard-coded offset and length. The two static fields are the only
 * shared state. The readers only read them, so both must hold values before the first call, or the
 * casts or GetString throw. Readers take no arguments, do not depend on each other and may be
 * called in any order. Each returns a string typed as object, so callers must cast it back. Many
 * ranges touch or overlap, so one span of bytes can feed several fragments.
 */
namespace App.Resources
{
    internal sealed partial class ResourceUnpacker
    {
        /// <summary>
        /// Holds the encoded bytes behind every fragment, and each reader casts it to byte[]. It
        /// must therefore be a byte array at least 17882 bytes long, the end of the furthest range
        /// (17862 plus 20). As a static readonly field, its reference can be set only during this
        /// class's static initialization. Once set, every reader slices the same array. The
        /// program's own block did not come with it: it holds the StandInTable letters.
        /// </summary>
        static readonly object blobData = global::App.Text.StandInTable.Create(17882);
        /// <summary>
        /// Decodes every fragment. Each reader casts it to System.Text.Encoding, so an object of
        /// another type throws InvalidCastException, and a null makes the GetString call throw
        /// NullReferenceException. One instance serves all readers, so replacing it changes how
        /// every range is read.
        /// </summary>
        static readonly object encoding = global::System.Text.Encoding.Unicode;
        /// <summary>
        /// Third link of a contiguous run. 9078 Len22 ends at 9100, 9100 Len12 ends at 9112, and
        /// this range covers 9112 up to 9144. The three readers together cover 9078 to 9144 with no
        /// gap and no shared byte.
        /// </summary>
        internal static object ReadTextAt9112Len32()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9112, 32);
        }
        /// <summary>
        /// These two bytes lie inside the range read by ReadTextAt14Len132, which covers bytes 14
        /// to 146. Changing them changes both fragments.
        /// </summary>
        internal static object ReadTextAt64Len2()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 64, 2);
        }
        /// <summary>
        /// GetString requires that offset plus length stay within the array. Here 10068 plus 66
        /// means the array needs at least 10134 bytes, otherwise ArgumentOutOfRangeException is
        /// thrown. The decode runs afresh on every call and nothing is cached, so frequent callers
        /// pay for it each time.
        /// </summary>
        internal static object ReadTextAt10068Len66()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 10068, 66);
        }
        /// <summary>
        /// Covers 10254 to 10262. None of the other ranges here touch these eight bytes, so edits
        /// inside them affect only this fragment.
        /// </summary>
        internal static object ReadTextAt10254Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 10254, 8);
        }
        /// <summary>
        /// Starts exactly where ReadTextAt11608Len22 ends (11608 plus 22 is 11630), and the two
        /// share no byte. Lengthening either one would need the offsets of the other to move.
        /// </summary>
        internal static object ReadTextAt11630Len32()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11630, 32);
        }
        /// <summary>
        /// Ends a chain: 11088 Len6 runs to 11094, 11094 Len10 runs to 11104, and this range runs
        /// to 11142. The offsets are absolute, so inserting bytes anywhere before 11088 would shift
        /// all three onto the wrong data.
        /// </summary>
        internal static object ReadTextAt11104Len38()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11104, 38);
        }
        /// <summary>
        /// Starts a chain that continues with 10394 Len60 and 10454 Len44. Together these cover
        /// 10378 to 10498 without gaps.
        /// </summary>
        internal static object ReadTextAt10378Len16()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 10378, 16);
        }
        /// <summary>
        /// Covers 1210 to 1298. ReadTextAt1298Len8 picks up at the next byte.
        /// </summary>
        internal static object ReadTextAt1210Len88()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1210, 88);
        }
        /// <summary>
        /// Directly follows ReadTextAt14632Len18, whose range ends at 14650.
        /// </summary>
        internal static object ReadTextAt14650Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14650, 8);
        }
        internal static object ReadTextAt9564Len48()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9564, 48);
        }
        /// <summary>
        /// These four bytes end at 11890, the start of ReadTextAt11890Len182, so the two ranges are
        /// adjacent.
        /// </summary>
        internal static object ReadTextAt11886Len4()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11886, 4);
        }
        /// <summary>
        /// One of the shortest reads here: two bytes at 11780, with no other range nearby.
        /// </summary>
        internal static object ReadTextAt11780Len2()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11780, 2);
        }
        internal static object ReadTextAt13858Len50()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 13858, 50);
        }
        /// <summary>
        /// Runs to 15100, where ReadTextAt15100Len16 begins.
        /// </summary>
        internal static object ReadTextAt15034Len66()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15034, 66);
        }
        /// <summary>
        /// Like every range in this class, offset and length are both even. If the encoding uses
        /// two bytes per character, a length of 2 yields exactly one character. An odd length or
        /// offset would then split a pair.
        /// </summary>
        internal static object ReadTextAt98Len2()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 98, 2);
        }
        /// <summary>
        /// Covers 130 bytes, from 3086 to 3216, with no other range overlapping them.
        /// </summary>
        internal static object ReadTextAt3086Len130()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3086, 130);
        }
        /// <summary>
        /// Covers 4498 to 4582, and ReadTextAt4582Len66 continues from the next byte to 4648.
        /// </summary>
        internal static object ReadTextAt4498Len84()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4498, 84);
        }
        internal static object ReadTextAt3388Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3388, 6);
        }
        /// <summary>
        /// Ends at 6090, and ReadTextAt6094Len12 begins four bytes later. No reader covers those
        /// four bytes between them.
        /// </summary>
        internal static object ReadTextAt6006Len84()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 6006, 84);
        }
        /// <summary>
        /// Follows ReadTextAt576Len8, which ends at 584. The two ranges together span 576 to 598.
        /// </summary>
        internal static object ReadTextAt584Len14()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 584, 14);
        }
        internal static object ReadTextAt6608Len14()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 6608, 14);
        }
        internal static object ReadTextAt6824Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 6824, 8);
        }
        internal static object ReadTextAt7908Len24()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7908, 24);
        }
        /// <summary>
        /// Opens the longest contiguous run. 7290 Len24, 7314 Len8, 7322 Len98, 7420 Len194, 7614
        /// Len38 and 7652 Len12 each start where the previous one ends, covering 7290 to 7664.
        /// </summary>
        internal static object ReadTextAt7290Len24()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7290, 24);
        }
        /// <summary>
        /// Its bytes, 2644 to 2660, are the last sixteen of ReadTextAt2620Len40.
        /// ReadTextAt2620Len24 ends exactly at 2644, so that reader and this one split the same
        /// forty bytes.
        /// </summary>
        internal static object ReadTextAt2644Len16()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2644, 16);
        }
        /// <summary>
        /// Ends at 488, where ReadTextAt488Len16 starts. ReadTextAt500Len4 reads the final four
        /// bytes of that second range, 500 to 504.
        /// </summary>
        internal static object ReadTextAt474Len14()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 474, 14);
        }
        internal static object ReadTextAt11562Len34()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11562, 34);
        }
        internal static object ReadTextAt11042Len32()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11042, 32);
        }
        internal static object ReadTextAt9302Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9302, 6);
        }
        internal static object ReadTextAt9878Len30()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9878, 30);
        }
        internal static object ReadTextAt730Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 730, 6);
        }
        internal static object ReadTextAt10022Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 10022, 8);
        }
        internal static object ReadTextAt10540Len18()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 10540, 18);
        }
        /// <summary>
        /// Shares its start with ReadTextAt242Len2, whose two bytes are the first half of this
        /// four-byte range.
        /// </summary>
        internal static object ReadTextAt242Len4()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 242, 4);
        }
        internal static object ReadTextAt10296Len22()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 10296, 22);
        }
        internal static object ReadTextAt576Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 576, 8);
        }
        /// <summary>
        /// Three readers start at 2206, with lengths 8, 10 and 20. The shorter ranges cover leading
        /// parts of the same bytes as the 20-byte one, so an edit near 2206 reaches all three.
        /// </summary>
        internal static object ReadTextAt2206Len10()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2206, 10);
        }
        internal static object ReadTextAt2206Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2206, 8);
        }
        /// <summary>
        /// Part of a gapless chain: 2180 Len8 ends at 2188, 2188 Len18 ends at 2206, this range
        /// ends at 2226, and 2226 Len16 ends at 2242.
        /// </summary>
        internal static object ReadTextAt2206Len20()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2206, 20);
        }
        /// <summary>
        /// Lies wholly inside ReadTextAt152Len48, which covers 152 to 200. This range runs 166 to
        /// 192.
        /// </summary>
        internal static object ReadTextAt166Len26()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 166, 26);
        }
        internal static object ReadTextAt12438Len16()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 12438, 16);
        }
        internal static object ReadTextAt12290Len20()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 12290, 20);
        }
        internal static object ReadTextAt11696Len24()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11696, 24);
        }
        internal static object ReadTextAt11246Len40()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11246, 40);
        }
        internal static object ReadTextAt2774Len4()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2774, 4);
        }
        /// <summary>
        /// Two bytes, 1516 to 1518, inside the 1488 Len48 range that covers 1488 to 1536.
        /// </summary>
        internal static object ReadTextAt1516Len2()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1516, 2);
        }
        internal static object ReadTextAt13122Len32()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 13122, 32);
        }
        internal static object ReadTextAt13760Len30()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 13760, 30);
        }
        /// <summary>
        /// Covers 15196 to 15284. Among the readers here, only the ranges from 15300 onward lie
        /// beyond it.
        /// </summary>
        internal static object ReadTextAt15196Len88()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15196, 88);
        }
        internal static object ReadTextAt4798Len16()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4798, 16);
        }
        internal static object ReadTextAt524Len44()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 524, 44);
        }
        internal static object ReadTextAt1124Len34()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1124, 34);
        }
        internal static object ReadTextAt4652Len34()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4652, 34);
        }
        internal static object ReadTextAt9078Len22()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9078, 22);
        }
        /// <summary>
        /// Ends at 1124, and ReadTextAt1124Len34 continues to 1158.
        /// </summary>
        internal static object ReadTextAt1104Len20()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1104, 20);
        }
        internal static object ReadTextAt3452Len26()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3452, 26);
        }
        internal static object ReadTextAt3310Len24()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3310, 24);
        }
        internal static object ReadTextAt2924Len22()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2924, 22);
        }
        internal static object ReadTextAt2702Len32()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2702, 32);
        }
        /// <summary>
        /// First of a chain: 1910 Len32 ends at 1942, 1942 Len6 ends at 1948, and 1948 Len78 ends
        /// at 2026. ReadTextAt2010Len16 reads the last sixteen bytes of that final range.
        /// </summary>
        internal static object ReadTextAt1910Len32()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1910, 32);
        }
        internal static object ReadTextAt11010Len32()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11010, 32);
        }
        internal static object ReadTextAt8508Len34()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8508, 34);
        }
        /// <summary>
        /// Covers 8066 to 8102, and ReadTextAt8102Len36 begins at the next byte. The two lengths
        /// are equal but the ranges share nothing.
        /// </summary>
        internal static object ReadTextAt8066Len36()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8066, 36);
        }
        /// <summary>
        /// At 194 bytes this is one of the larger slices. It sits in the middle of the 7290 to 7664
        /// run, between 7322 Len98 and 7614 Len38.
        /// </summary>
        internal static object ReadTextAt7420Len194()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7420, 194);
        }
        internal static object ReadTextAt9176Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9176, 6);
        }
        /// <summary>
        /// The lowest offset used: the first two bytes of the block.
        /// </summary>
        internal static object ReadTextAt0Len2()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 0, 2);
        }
        internal static object ReadTextAt4734Len2()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4734, 2);
        }
        internal static object ReadTextAt54Len2()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 54, 2);
        }
        /// <summary>
        /// Two bytes inside the 14 Len132 range, like several other two-byte readers at low
        /// offsets.
        /// </summary>
        internal static object ReadTextAt32Len2()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 32, 2);
        }
        internal static object ReadTextAt4100Len20()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4100, 20);
        }
        /// <summary>
        /// Ends at 11436, where ReadTextAt11436Len32 starts.
        /// </summary>
        internal static object ReadTextAt11298Len138()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11298, 138);
        }
        internal static object ReadTextAt2584Len36()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2584, 36);
        }
        /// <summary>
        /// Covers 290 to 374 and begins where ReadTextAt272Len18 ends. ReadTextAt290Len64 reads its
        /// first 64 bytes, ReadTextAt350Len4 the last four of those, and ReadTextAt364Len10 the
        /// last ten bytes of this range.
        /// </summary>
        internal static object ReadTextAt290Len84()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 290, 84);
        }
        /// <summary>
        /// Covers 14486 to 14586 and follows ReadTextAt14474Len12, which ends at 14486.
        /// </summary>
        internal static object ReadTextAt14486Len100()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14486, 100);
        }
        internal static object ReadTextAt7946Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7946, 6);
        }
        internal static object ReadTextAt12416Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 12416, 6);
        }
        internal static object ReadTextAt24Len2()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 24, 2);
        }
        internal static object ReadTextAt22Len2()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 22, 2);
        }
        internal static object ReadTextAt12100Len30()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 12100, 30);
        }
        internal static object ReadTextAt11550Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11550, 8);
        }
        internal static object ReadTextAt5644Len10()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 5644, 10);
        }
        internal static object ReadTextAt14238Len30()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14238, 30);
        }
        internal static object ReadTextAt13724Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 13724, 12);
        }
        internal static object ReadTextAt13448Len16()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 13448, 16);
        }
        /// <summary>
        /// Final link of 12484 Len34 to 12518, then 12518 Len48 to 12566, then this range to 12712.
        /// ReadTextAt12484Len22 reads the first 22 bytes of the chain's opening range.
        /// </summary>
        internal static object ReadTextAt12566Len146()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 12566, 146);
        }
        internal static object ReadTextAt10454Len44()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 10454, 44);
        }
        internal static object ReadTextAt9962Len54()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9962, 54);
        }
        /// <summary>
        /// Middle link of the 9078 to 9144 run: twelve bytes from 9100 to 9112.
        /// </summary>
        internal static object ReadTextAt9100Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9100, 12);
        }
        internal static object ReadTextAt8868Len52()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8868, 52);
        }
        internal static object ReadTextAt144Len2()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 144, 2);
        }
        internal static object ReadTextAt7956Len24()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7956, 24);
        }
        internal static object ReadTextAt9854Len18()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9854, 18);
        }
        internal static object ReadTextAt7042Len16()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7042, 16);
        }
        /// <summary>
        /// Follows ReadTextAt6650Len24, which ends at 6674. This range runs to 6814.
        /// </summary>
        internal static object ReadTextAt6674Len140()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 6674, 140);
        }
        internal static object ReadTextAt4010Len90()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4010, 90);
        }
        /// <summary>
        /// Covers 2740 to 2768. ReadTextAt2756Len12 reads the last twelve of these bytes.
        /// </summary>
        internal static object ReadTextAt2740Len28()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2740, 28);
        }
        /// <summary>
        /// Covers 2044 to 2064, starting where ReadTextAt2034Len10 ends. ReadTextAt2052Len12 is the
        /// last twelve bytes of this range.
        /// </summary>
        internal static object ReadTextAt2044Len20()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2044, 20);
        }
        internal static object ReadTextAt1798Len18()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1798, 18);
        }
        internal static object ReadTextAt1488Len48()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1488, 48);
        }
        internal static object ReadTextAt740Len14()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 740, 14);
        }
        internal static object ReadTextAt2052Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2052, 12);
        }
        internal static object ReadTextAt14616Len10()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14616, 10);
        }
        /// <summary>
        /// Ends at 14768, where ReadTextAt14768Len14 begins, and that range ends at 14782, where
        /// ReadTextAt14782Len100 begins. ReadTextAt14756Len12 reads the final twelve bytes of this
        /// range.
        /// </summary>
        internal static object ReadTextAt14746Len22()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14746, 22);
        }
        internal static object ReadTextAt14756Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14756, 12);
        }
        internal static object ReadTextAt6864Len22()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 6864, 22);
        }
        /// <summary>
        /// Starts a chain of 4004 Len6, 4010 Len90 and 4100 Len20 that covers 4004 to 4120.
        /// </summary>
        internal static object ReadTextAt4004Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4004, 6);
        }
        /// <summary>
        /// The longest slice, 404 bytes from 6112 to 6516, and so the largest string returned.
        /// ReadTextAt6260Len8 reads eight bytes from its middle.
        /// </summary>
        internal static object ReadTextAt6112Len404()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 6112, 404);
        }
        internal static object ReadTextAt8630Len66()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8630, 66);
        }
        internal static object ReadTextAt7702Len20()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7702, 20);
        }
        internal static object ReadTextAt7140Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7140, 8);
        }
        internal static object ReadTextAt2756Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2756, 12);
        }
        /// <summary>
        /// Covers 5674 to 5878, with no other range touching it.
        /// </summary>
        internal static object ReadTextAt5674Len204()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 5674, 204);
        }
        internal static object ReadTextAt3602Len132()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3602, 132);
        }
        /// <summary>
        /// Spans 14 to 146 and encloses the two-byte ranges at 22, 24, 32, 54, 64, 84, 98 and 144.
        /// The last of these, 144 Len2, is its final two bytes.
        /// </summary>
        internal static object ReadTextAt14Len132()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14, 132);
        }
        internal static object ReadTextAt13312Len130()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 13312, 130);
        }
        /// <summary>
        /// Ends at 12290, where ReadTextAt12290Len20 starts.
        /// </summary>
        internal static object ReadTextAt12136Len154()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 12136, 154);
        }
        internal static object ReadTextAt8102Len36()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8102, 36);
        }
        internal static object ReadTextAt11890Len182()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11890, 182);
        }
        internal static object ReadTextAt9210Len18()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9210, 18);
        }
        internal static object ReadTextAt8938Len20()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8938, 20);
        }
        /// <summary>
        /// Eight bytes, 6260 to 6268, that also belong to the 6112 Len404 range.
        /// </summary>
        internal static object ReadTextAt6260Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 6260, 8);
        }
        internal static object ReadTextAt8262Len64()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8262, 64);
        }
        /// <summary>
        /// Closes a chain: 7140 Len8, 7148 Len32, 7180 Len12 and this range cover 7140 to 7256
        /// without gaps.
        /// </summary>
        internal static object ReadTextAt7192Len64()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7192, 64);
        }
        internal static object ReadTextAt1342Len10()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1342, 10);
        }
        internal static object ReadTextAt13948Len18()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 13948, 18);
        }
        /// <summary>
        /// Begins the run 13490 Len206, 13696 Len28, 13724 Len12, which covers 13490 to 13736.
        /// </summary>
        internal static object ReadTextAt13490Len206()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 13490, 206);
        }
        /// <summary>
        /// Same length as ReadTextAt3734Len248, but the two ranges are far apart and share no byte.
        /// </summary>
        internal static object ReadTextAt2254Len248()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2254, 248);
        }
        /// <summary>
        /// Directly follows ReadTextAt3602Len132, which ends at 3734. This range runs to 3982.
        /// </summary>
        internal static object ReadTextAt3734Len248()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3734, 248);
        }
        internal static object ReadTextAt1644Len94()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1644, 94);
        }
        internal static object ReadTextAt15388Len88()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15388, 88);
        }
        /// <summary>
        /// Follows ReadTextAt13948Len18, which ends at 13966.
        /// </summary>
        internal static object ReadTextAt13966Len106()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 13966, 106);
        }
        internal static object ReadTextAt4944Len176()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4944, 176);
        }
        internal static object ReadTextAt12518Len48()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 12518, 48);
        }
        internal static object ReadTextAt1620Len24()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1620, 24);
        }
        internal static object ReadTextAt1164Len34()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1164, 34);
        }
        internal static object ReadTextAt380Len16()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 380, 16);
        }
        /// <summary>
        /// Reaches furthest into the block, ending at 15514. If the array is shorter than that,
        /// this reader throws even when all others succeed.
        /// </summary>
        internal static object ReadTextAt15482Len32()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15482, 32);
        }
        internal static object ReadTextAt14932Len32()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14932, 32);
        }
        internal static object ReadTextAt14592Len24()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14592, 24);
        }
        internal static object ReadTextAt5238Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 5238, 8);
        }
        internal static object ReadTextAt7614Len38()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7614, 38);
        }
        internal static object ReadTextAt6650Len24()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 6650, 24);
        }
        internal static object ReadTextAt5954Len14()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 5954, 14);
        }
        internal static object ReadTextAt8720Len38()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8720, 38);
        }
        internal static object ReadTextAt10394Len60()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 10394, 60);
        }
        /// <summary>
        /// Covers 200 to 222. ReadTextAt200Len8 reads its first eight bytes and ReadTextAt208Len14
        /// the remaining fourteen, and ReadTextAt212Len2 lies inside both.
        /// </summary>
        internal static object ReadTextAt200Len22()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 200, 22);
        }
        internal static object ReadTextAt9720Len56()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9720, 56);
        }
        internal static object ReadTextAt11488Len62()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11488, 62);
        }
        internal static object ReadTextAt1414Len40()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1414, 40);
        }
        /// <summary>
        /// The last four bytes of the 290 Len64 range: 350 plus 4 is 354, which is 290 plus 64.
        /// </summary>
        internal static object ReadTextAt350Len4()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 350, 4);
        }
        internal static object ReadTextAt208Len14()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 208, 14);
        }
        internal static object ReadTextAt1472Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1472, 6);
        }
        internal static object ReadTextAt200Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 200, 8);
        }
        internal static object ReadTextAt1750Len10()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1750, 10);
        }
        internal static object ReadTextAt1584Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1584, 6);
        }
        /// <summary>
        /// A 64-byte prefix of the 290 Len84 range.
        /// </summary>
        internal static object ReadTextAt290Len64()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 290, 64);
        }
        internal static object ReadTextAt364Len10()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 364, 10);
        }
        internal static object ReadTextAt7870Len30()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7870, 30);
        }
        /// <summary>
        /// Lies inside ReadTextAt7870Len30, which covers 7870 to 7900. That range in turn starts
        /// where 7846 Len24 ends.
        /// </summary>
        internal static object ReadTextAt7882Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7882, 12);
        }
        internal static object ReadTextAt13154Len24()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 13154, 24);
        }
        internal static object ReadTextAt12352Len14()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 12352, 14);
        }
        internal static object ReadTextAt870Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 870, 8);
        }
        internal static object ReadTextAt15100Len16()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15100, 16);
        }
        /// <summary>
        /// Shares its start with ReadTextAt1414Len40, whose bytes are its first forty.
        /// ReadTextAt1472Len6 reads its last six bytes.
        /// </summary>
        internal static object ReadTextAt1414Len64()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1414, 64);
        }
        internal static object ReadTextAt2158Len16()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2158, 16);
        }
        internal static object ReadTextAt3434Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3434, 8);
        }
        internal static object ReadTextAt2180Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2180, 8);
        }
        internal static object ReadTextAt2034Len10()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2034, 10);
        }
        internal static object ReadTextAt1866Len10()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1866, 10);
        }
        /// <summary>
        /// First of 5504 Len78, 5582 Len62 and 5644 Len10, which together cover 5504 to 5654.
        /// </summary>
        internal static object ReadTextAt5504Len78()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 5504, 78);
        }
        internal static object ReadTextAt5936Len18()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 5936, 18);
        }
        internal static object ReadTextAt6522Len18()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 6522, 18);
        }
        internal static object ReadTextAt7148Len32()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7148, 32);
        }
        internal static object ReadTextAt7748Len14()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7748, 14);
        }
        internal static object ReadTextAt7314Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7314, 8);
        }
        internal static object ReadTextAt854Len14()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 854, 14);
        }
        internal static object ReadTextAt8192Len28()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8192, 28);
        }
        internal static object ReadTextAt212Len2()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 212, 2);
        }
        internal static object ReadTextAt84Len2()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 84, 2);
        }
        internal static object ReadTextAt5582Len62()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 5582, 62);
        }
        internal static object ReadTextAt1360Len2()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1360, 2);
        }
        internal static object ReadTextAt1844Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1844, 6);
        }
        /// <summary>
        /// Shares offset 1844 with ReadTextAt1844Len6, which reads the first six of these eight
        /// bytes.
        /// </summary>
        internal static object ReadTextAt1844Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1844, 8);
        }
        internal static object ReadTextAt4206Len10()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4206, 10);
        }
        /// <summary>
        /// Three readers start at 9698, with lengths 12, 14 and 16, each covering the bytes of the
        /// shorter ones. ReadTextAt9636Len62 ends exactly at 9698.
        /// </summary>
        internal static object ReadTextAt9698Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9698, 12);
        }
        internal static object ReadTextAt9698Len14()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9698, 14);
        }
        internal static object ReadTextAt9698Len16()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9698, 16);
        }
        internal static object ReadTextAt11720Len28()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11720, 28);
        }
        internal static object ReadTextAt7846Len24()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7846, 24);
        }
        internal static object ReadTextAt10984Len20()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 10984, 20);
        }
        internal static object ReadTextAt1298Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1298, 8);
        }
        internal static object ReadTextAt444Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 444, 6);
        }
        internal static object ReadTextAt12484Len22()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 12484, 22);
        }
        /// <summary>
        /// The longer of the two readers at 12484, ending at 12518, where ReadTextAt12518Len48
        /// begins.
        /// </summary>
        internal static object ReadTextAt12484Len34()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 12484, 34);
        }
        internal static object ReadTextAt3000Len20()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3000, 20);
        }
        /// <summary>
        /// The last four bytes of ReadTextAt488Len16, since 500 plus 4 equals 488 plus 16.
        /// </summary>
        internal static object ReadTextAt500Len4()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 500, 4);
        }
        internal static object ReadTextAt2778Len18()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2778, 18);
        }
        internal static object ReadTextAt2226Len16()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2226, 16);
        }
        internal static object ReadTextAt1942Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1942, 6);
        }
        internal static object ReadTextAt11094Len10()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11094, 10);
        }
        /// <summary>
        /// Follows ReadTextAt1866Len10, which ends at 1876.
        /// </summary>
        internal static object ReadTextAt1876Len22()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1876, 22);
        }
        internal static object ReadTextAt1590Len20()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1590, 20);
        }
        internal static object ReadTextAt8384Len14()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8384, 14);
        }
        internal static object ReadTextAt1318Len24()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1318, 24);
        }
        internal static object ReadTextAt9308Len14()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9308, 14);
        }
        internal static object ReadTextAt488Len16()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 488, 16);
        }
        internal static object ReadTextAt2936Len10()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2936, 10);
        }
        internal static object ReadTextAt11608Len22()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11608, 22);
        }
        internal static object ReadTextAt15300Len32()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15300, 32);
        }
        internal static object ReadTextAt14768Len14()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14768, 14);
        }
        internal static object ReadTextAt14664Len28()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14664, 28);
        }
        internal static object ReadTextAt14170Len24()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14170, 24);
        }
        internal static object ReadTextAt13696Len28()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 13696, 28);
        }
        internal static object ReadTextAt14268Len62()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14268, 62);
        }
        internal static object ReadTextAt3346Len24()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3346, 24);
        }
        internal static object ReadTextAt13108Len14()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 13108, 14);
        }
        /// <summary>
        /// Two bytes at 8, just before the 14 Len132 range begins.
        /// </summary>
        internal static object ReadTextAt8Len2()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8, 2);
        }
        internal static object ReadTextAt4376Len70()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4376, 70);
        }
        internal static object ReadTextAt5152Len26()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 5152, 26);
        }
        internal static object ReadTextAt4748Len18()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4748, 18);
        }
        internal static object ReadTextAt7322Len98()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7322, 98);
        }
        internal static object ReadTextAt9636Len62()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9636, 62);
        }
        internal static object ReadTextAt8416Len62()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8416, 62);
        }
        internal static object ReadTextAt10852Len66()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 10852, 66);
        }
        internal static object ReadTextAt10960Len24()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 10960, 24);
        }
        /// <summary>
        /// First of 11088 Len6, 11094 Len10 and 11104 Len38.
        /// </summary>
        internal static object ReadTextAt11088Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11088, 6);
        }
        /// <summary>
        /// One of three 100-byte readers, with 14486 and 14782, at separate offsets.
        /// </summary>
        internal static object ReadTextAt12736Len100()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 12736, 100);
        }
        internal static object ReadTextAt14782Len100()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14782, 100);
        }
        internal static object ReadTextAt152Len48()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 152, 48);
        }
        internal static object ReadTextAt906Len28()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 906, 28);
        }
        internal static object ReadTextAt1948Len78()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1948, 78);
        }
        internal static object ReadTextAt2894Len30()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2894, 30);
        }
        internal static object ReadTextAt4172Len34()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4172, 34);
        }
        /// <summary>
        /// Last of 6852 Len12, 6864 Len22 and this range, which together cover 6852 to 7026.
        /// </summary>
        internal static object ReadTextAt6886Len140()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 6886, 140);
        }
        internal static object ReadTextAt12936Len140()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 12936, 140);
        }
        /// <summary>
        /// Sits between 740 Len14, which ends at 754, and 870 Len8, which starts at this range's
        /// end. ReadTextAt854Len14 lies inside it, from 854 to 868.
        /// </summary>
        internal static object ReadTextAt754Len116()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 754, 116);
        }
        /// <summary>
        /// Ends at 8868, where ReadTextAt8868Len52 continues to 8920.
        /// </summary>
        internal static object ReadTextAt8764Len104()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8764, 104);
        }
        internal static object ReadTextAt11436Len32()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11436, 32);
        }
        internal static object ReadTextAt13806Len46()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 13806, 46);
        }
        internal static object ReadTextAt2010Len16()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2010, 16);
        }
        internal static object ReadTextAt15332Len56()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15332, 56);
        }
        internal static object ReadTextAt14632Len18()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14632, 18);
        }
        internal static object ReadTextAt272Len18()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 272, 18);
        }
        internal static object ReadTextAt884Len22()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 884, 22);
        }
        internal static object ReadTextAt1536Len42()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1536, 42);
        }
        internal static object ReadTextAt12874Len32()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 12874, 32);
        }
        internal static object ReadTextAt2546Len24()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2546, 24);
        }
        internal static object ReadTextAt10918Len42()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 10918, 42);
        }
        /// <summary>
        /// The first two bytes of the 242 Len4 range.
        /// </summary>
        internal static object ReadTextAt242Len2()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 242, 2);
        }
        internal static object ReadTextAt2620Len40()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2620, 40);
        }
        /// <summary>
        /// Together with ReadTextAt2644Len16 this covers exactly the forty bytes read by
        /// ReadTextAt2620Len40.
        /// </summary>
        internal static object ReadTextAt2620Len24()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2620, 24);
        }
        internal static object ReadTextAt4582Len66()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4582, 66);
        }
        internal static object ReadTextAt2188Len18()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2188, 18);
        }
        /// <summary>
        /// From here to the end, each reader takes twelve bytes at its own offset. Most of these
        /// ranges border another range without sharing bytes with it.
        /// </summary>
        internal static object ReadTextAt4916Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4916, 12);
        }
        internal static object ReadTextAt3582Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3582, 12);
        }
        internal static object ReadTextAt12464Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 12464, 12);
        }
        internal static object ReadTextAt5924Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 5924, 12);
        }
        internal static object ReadTextAt6094Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 6094, 12);
        }
        /// <summary>
        /// Starts where ReadTextAt7748Len14 ends, at 7762.
        /// </summary>
        internal static object ReadTextAt7762Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7762, 12);
        }
        internal static object ReadTextAt6852Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 6852, 12);
        }
        internal static object ReadTextAt7180Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7180, 12);
        }
        internal static object ReadTextAt7652Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7652, 12);
        }
        internal static object ReadTextAt14474Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14474, 12);
        }
        /// <summary>
        /// Follows ReadTextAt7956Len24, which ends at 7980.
        /// </summary>
        internal static object ReadTextAt7980Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7980, 12);
        }
        /// <summary>
        /// Follows ReadTextAt8192Len28, which ends at 8220.
        /// </summary>
        internal static object ReadTextAt8220Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8220, 12);
        }
        internal static object ReadTextAt8332Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8332, 12);
        }
        /// <summary>
        /// Ends at 8508, where ReadTextAt8508Len34 begins.
        /// </summary>
        internal static object ReadTextAt8496Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8496, 12);
        }
        /// <summary>
        /// Ends at 8938, where ReadTextAt8938Len20 begins. Like every reader here, it returns the
        /// decoded text as object.
        /// </summary>
        internal static object ReadTextAt8926Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8926, 12);
        }
        internal static object ReadTextAt412Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 412, 8);
        }
        internal static object ReadTextAt420Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 420, 12);
        }
        internal static object ReadTextAt420Len38()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 420, 38);
        }
        internal static object ReadTextAt432Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 432, 12);
        }
        internal static object ReadTextAt432Len26()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 432, 26);
        }
        internal static object ReadTextAt504Len4()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 504, 4);
        }
        internal static object ReadTextAt508Len10()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 508, 10);
        }
        internal static object ReadTextAt878Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 878, 6);
        }
        internal static object ReadTextAt934Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 934, 12);
        }
        internal static object ReadTextAt952Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 952, 6);
        }
        internal static object ReadTextAt1158Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1158, 6);
        }
        internal static object ReadTextAt1352Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1352, 6);
        }
        internal static object ReadTextAt1364Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1364, 6);
        }
        internal static object ReadTextAt1370Len28()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1370, 28);
        }
        internal static object ReadTextAt1484Len4()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1484, 4);
        }
        internal static object ReadTextAt1760Len38()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1760, 38);
        }
        internal static object ReadTextAt1862Len4()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 1862, 4);
        }
        internal static object ReadTextAt2026Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2026, 8);
        }
        internal static object ReadTextAt2064Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2064, 12);
        }
        internal static object ReadTextAt2130Len22()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2130, 22);
        }
        internal static object ReadTextAt2144Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2144, 8);
        }
        internal static object ReadTextAt2152Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2152, 6);
        }
        internal static object ReadTextAt2520Len14()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2520, 14);
        }
        internal static object ReadTextAt2534Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2534, 12);
        }
        internal static object ReadTextAt2570Len14()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2570, 14);
        }
        internal static object ReadTextAt2620Len48()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2620, 48);
        }
        internal static object ReadTextAt2734Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2734, 6);
        }
        internal static object ReadTextAt2826Len30()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2826, 30);
        }
        internal static object ReadTextAt2832Len10()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2832, 10);
        }
        internal static object ReadTextAt2832Len24()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2832, 24);
        }
        internal static object ReadTextAt2866Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2866, 12);
        }
        internal static object ReadTextAt2994Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 2994, 6);
        }
        internal static object ReadTextAt3020Len16()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3020, 16);
        }
        internal static object ReadTextAt3046Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3046, 6);
        }
        internal static object ReadTextAt3058Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3058, 6);
        }
        internal static object ReadTextAt3216Len10()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3216, 10);
        }
        internal static object ReadTextAt3216Len34()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3216, 34);
        }
        internal static object ReadTextAt3250Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3250, 6);
        }
        internal static object ReadTextAt3256Len20()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3256, 20);
        }
        internal static object ReadTextAt3334Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3334, 6);
        }
        internal static object ReadTextAt3374Len14()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3374, 14);
        }
        internal static object ReadTextAt3400Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3400, 6);
        }
        internal static object ReadTextAt3406Len14()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3406, 14);
        }
        internal static object ReadTextAt3442Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3442, 6);
        }
        internal static object ReadTextAt3448Len4()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3448, 4);
        }
        internal static object ReadTextAt3478Len10()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3478, 10);
        }
        internal static object ReadTextAt3488Len24()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3488, 24);
        }
        internal static object ReadTextAt3488Len28()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3488, 28);
        }
        internal static object ReadTextAt3556Len26()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3556, 26);
        }
        internal static object ReadTextAt3990Len14()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 3990, 14);
        }
        internal static object ReadTextAt4100Len48()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4100, 48);
        }
        internal static object ReadTextAt4216Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4216, 6);
        }
        internal static object ReadTextAt4222Len34()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4222, 34);
        }
        internal static object ReadTextAt4344Len32()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4344, 32);
        }
        internal static object ReadTextAt4446Len32()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4446, 32);
        }
        internal static object ReadTextAt4452Len26()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4452, 26);
        }
        internal static object ReadTextAt4648Len4()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4648, 4);
        }
        internal static object ReadTextAt4690Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4690, 6);
        }
        internal static object ReadTextAt4696Len20()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4696, 20);
        }
        internal static object ReadTextAt4716Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4716, 6);
        }
        internal static object ReadTextAt4736Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4736, 12);
        }
        internal static object ReadTextAt4772Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4772, 6);
        }
        internal static object ReadTextAt4782Len16()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4782, 16);
        }
        internal static object ReadTextAt4850Len10()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4850, 10);
        }
        internal static object ReadTextAt4862Len36()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4862, 36);
        }
        internal static object ReadTextAt4898Len10()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4898, 10);
        }
        internal static object ReadTextAt4928Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4928, 6);
        }
        internal static object ReadTextAt4934Len10()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 4934, 10);
        }
        internal static object ReadTextAt5178Len4()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 5178, 4);
        }
        internal static object ReadTextAt5182Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 5182, 6);
        }
        internal static object ReadTextAt5208Len30()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 5208, 30);
        }
        internal static object ReadTextAt5252Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 5252, 8);
        }
        internal static object ReadTextAt5252Len32()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 5252, 32);
        }
        internal static object ReadTextAt5284Len20()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 5284, 20);
        }
        internal static object ReadTextAt5284Len44()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 5284, 44);
        }
        internal static object ReadTextAt5490Len14()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 5490, 14);
        }
        internal static object ReadTextAt5654Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 5654, 6);
        }
        internal static object ReadTextAt5664Len10()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 5664, 10);
        }
        internal static object ReadTextAt5888Len22()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 5888, 22);
        }
        internal static object ReadTextAt5902Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 5902, 8);
        }
        internal static object ReadTextAt5968Len4()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 5968, 4);
        }
        internal static object ReadTextAt6516Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 6516, 6);
        }
        internal static object ReadTextAt6540Len22()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 6540, 22);
        }
        internal static object ReadTextAt6562Len10()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 6562, 10);
        }
        internal static object ReadTextAt6572Len36()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 6572, 36);
        }
        internal static object ReadTextAt6832Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 6832, 6);
        }
        internal static object ReadTextAt6846Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 6846, 6);
        }
        internal static object ReadTextAt7026Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7026, 6);
        }
        internal static object ReadTextAt7032Len4()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7032, 4);
        }
        internal static object ReadTextAt7098Len4()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7098, 4);
        }
        internal static object ReadTextAt7256Len34()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7256, 34);
        }
        internal static object ReadTextAt7670Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7670, 6);
        }
        internal static object ReadTextAt7676Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7676, 12);
        }
        internal static object ReadTextAt7688Len14()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7688, 14);
        }
        internal static object ReadTextAt7722Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7722, 6);
        }
        internal static object ReadTextAt7900Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7900, 8);
        }
        internal static object ReadTextAt7992Len34()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 7992, 34);
        }
        internal static object ReadTextAt8032Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8032, 8);
        }
        internal static object ReadTextAt8040Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8040, 6);
        }
        internal static object ReadTextAt8138Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8138, 12);
        }
        internal static object ReadTextAt8232Len30()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8232, 30);
        }
        internal static object ReadTextAt8484Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8484, 12);
        }
        internal static object ReadTextAt8696Len24()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8696, 24);
        }
        internal static object ReadTextAt8920Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8920, 6);
        }
        internal static object ReadTextAt8958Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 8958, 6);
        }
        internal static object ReadTextAt9144Len26()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9144, 26);
        }
        internal static object ReadTextAt9182Len28()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9182, 28);
        }
        internal static object ReadTextAt9228Len4()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9228, 4);
        }
        internal static object ReadTextAt9232Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9232, 6);
        }
        internal static object ReadTextAt9238Len16()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9238, 16);
        }
        internal static object ReadTextAt9260Len42()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9260, 42);
        }
        internal static object ReadTextAt9302Len4()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9302, 4);
        }
        internal static object ReadTextAt9432Len10()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9432, 10);
        }
        internal static object ReadTextAt9612Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9612, 6);
        }
        internal static object ReadTextAt9826Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9826, 6);
        }
        internal static object ReadTextAt9838Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9838, 6);
        }
        internal static object ReadTextAt9872Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9872, 6);
        }
        internal static object ReadTextAt9908Len36()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 9908, 36);
        }
        internal static object ReadTextAt10016Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 10016, 6);
        }
        internal static object ReadTextAt10134Len34()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 10134, 34);
        }
        internal static object ReadTextAt10262Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 10262, 6);
        }
        internal static object ReadTextAt10354Len24()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 10354, 24);
        }
        internal static object ReadTextAt10498Len30()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 10498, 30);
        }
        internal static object ReadTextAt10534Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 10534, 6);
        }
        internal static object ReadTextAt10558Len4()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 10558, 4);
        }
        internal static object ReadTextAt10562Len18()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 10562, 18);
        }
        internal static object ReadTextAt10782Len30()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 10782, 30);
        }
        internal static object ReadTextAt10812Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 10812, 8);
        }
        internal static object ReadTextAt10820Len32()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 10820, 32);
        }
        internal static object ReadTextAt11004Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11004, 6);
        }
        internal static object ReadTextAt11162Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11162, 6);
        }
        internal static object ReadTextAt11168Len20()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11168, 20);
        }
        internal static object ReadTextAt11188Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11188, 6);
        }
        internal static object ReadTextAt11194Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11194, 6);
        }
        internal static object ReadTextAt11228Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11228, 6);
        }
        internal static object ReadTextAt11234Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11234, 6);
        }
        internal static object ReadTextAt11468Len14()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11468, 14);
        }
        internal static object ReadTextAt11596Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11596, 6);
        }
        internal static object ReadTextAt11662Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11662, 6);
        }
        internal static object ReadTextAt11684Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11684, 6);
        }
        internal static object ReadTextAt11690Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11690, 6);
        }
        internal static object ReadTextAt11782Len26()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11782, 26);
        }
        internal static object ReadTextAt11808Len36()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11808, 36);
        }
        internal static object ReadTextAt11844Len36()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 11844, 36);
        }
        internal static object ReadTextAt12346Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 12346, 6);
        }
        internal static object ReadTextAt12382Len20()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 12382, 20);
        }
        internal static object ReadTextAt12422Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 12422, 6);
        }
        internal static object ReadTextAt12476Len8()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 12476, 8);
        }
        internal static object ReadTextAt12718Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 12718, 6);
        }
        internal static object ReadTextAt12724Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 12724, 6);
        }
        internal static object ReadTextAt13076Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 13076, 12);
        }
        internal static object ReadTextAt13088Len20()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 13088, 20);
        }
        internal static object ReadTextAt13286Len26()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 13286, 26);
        }
        internal static object ReadTextAt13442Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 13442, 6);
        }
        internal static object ReadTextAt13464Len14()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 13464, 14);
        }
        internal static object ReadTextAt13478Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 13478, 6);
        }
        internal static object ReadTextAt13484Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 13484, 6);
        }
        internal static object ReadTextAt13790Len10()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 13790, 10);
        }
        internal static object ReadTextAt13852Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 13852, 6);
        }
        internal static object ReadTextAt13932Len16()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 13932, 16);
        }
        internal static object ReadTextAt14194Len26()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14194, 26);
        }
        internal static object ReadTextAt14220Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14220, 6);
        }
        internal static object ReadTextAt14226Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14226, 6);
        }
        internal static object ReadTextAt14330Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14330, 6);
        }
        internal static object ReadTextAt14336Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14336, 6);
        }
        internal static object ReadTextAt14398Len30()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14398, 30);
        }
        internal static object ReadTextAt14428Len46()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14428, 46);
        }
        internal static object ReadTextAt14716Len24()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 14716, 24);
        }
        internal static object ReadTextAt15122Len12()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15122, 12);
        }
        internal static object ReadTextAt15168Len28()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15168, 28);
        }
        internal static object ReadTextAt15284Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15284, 6);
        }
        internal static object ReadTextAt15476Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15476, 6);
        }
        internal static object ReadTextAt15536Len6()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15536, 6);
        }
        internal static object ReadTextAt15542Len20()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15542, 20);
        }
        internal static object ReadDefaultSearchText()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15562, 20);
        }
        internal static object ReadMapKey71()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15582, 20);
        }
        internal static object ReadMapKey72()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15602, 20);
        }
        internal static object ReadMapKey73()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15622, 20);
        }
        internal static object ReadMapKey74()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15642, 20);
        }
        internal static object ReadMapKey75()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15662, 20);
        }
        internal static object ReadMapKey76()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15682, 20);
        }
        internal static object ReadMapKey77()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15702, 20);
        }
        internal static object ReadMapKey78()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15722, 20);
        }
        internal static object ReadMapKey79()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15742, 20);
        }
        internal static object ReadMapKey80()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15762, 20);
        }
        internal static object ReadMapKey81()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15782, 20);
        }
        internal static object ReadMapKey82()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15802, 20);
        }
        internal static object ReadMapKey83()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15822, 20);
        }
        internal static object ReadMapKey84()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15842, 20);
        }
        internal static object ReadMapKey85()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15862, 20);
        }
        internal static object ReadMapKey86()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15882, 20);
        }
        internal static object ReadMapKey87()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15902, 20);
        }
        internal static object ReadMapKey88()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15922, 20);
        }
        internal static object ReadMapKey89()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15942, 20);
        }
        internal static object ReadMapKey90()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15962, 20);
        }
        internal static object ReadMapKey91()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 15982, 20);
        }
        internal static object ReadMapKey92()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16002, 20);
        }
        internal static object ReadMapKey93()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16022, 20);
        }
        internal static object ReadMapKey94()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16042, 20);
        }
        internal static object ReadMapKey95()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16062, 20);
        }
        internal static object ReadMapKey96()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16082, 20);
        }
        internal static object ReadMapKey97()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16102, 20);
        }
        internal static object ReadMapKey98()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16122, 20);
        }
        internal static object ReadMapKey99()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16142, 20);
        }
        internal static object ReadMapKey100()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16162, 20);
        }
        internal static object ReadMapKey101()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16182, 20);
        }
        internal static object ReadMapKey102()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16202, 20);
        }
        internal static object ReadMapKey103()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16222, 20);
        }
        internal static object ReadMapKey104()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16242, 20);
        }
        internal static object ReadMapKey105()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16262, 20);
        }
        internal static object ReadMapKey106()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16282, 20);
        }
        internal static object ReadMapKey107()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16302, 20);
        }
        internal static object ReadMapKey108()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16322, 20);
        }
        internal static object ReadMapKey109()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16342, 20);
        }
        internal static object ReadMapKey110()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16362, 20);
        }
        internal static object ReadMapKey111()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16382, 20);
        }
        internal static object ReadMapKey112()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16402, 20);
        }
        internal static object ReadMapKey113()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16422, 20);
        }
        internal static object ReadMapKey114()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16442, 20);
        }
        internal static object ReadMapKey115()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16462, 20);
        }
        internal static object ReadMapKey116()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16482, 20);
        }
        internal static object ReadMapKey117()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16502, 20);
        }
        internal static object ReadMapKey118()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16522, 20);
        }
        internal static object ReadMapKey119()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16542, 20);
        }
        internal static object ReadMapKey120()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16562, 20);
        }
        internal static object ReadMapKey121()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16582, 20);
        }
        internal static object ReadMapKey122()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16602, 20);
        }
        internal static object ReadMapKey123()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16622, 20);
        }
        internal static object ReadMapKey124()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16642, 20);
        }
        internal static object ReadMapKey125()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16662, 20);
        }
        internal static object ReadMapKey126()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16682, 20);
        }
        internal static object ReadMapKey127()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16702, 20);
        }
        internal static object ReadMapKey128()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16722, 20);
        }
        internal static object ReadMapKey129()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16742, 20);
        }
        internal static object ReadMapKey130()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16762, 20);
        }
        internal static object ReadMapKey131()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16782, 20);
        }
        internal static object ReadMapKey132()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16802, 20);
        }
        internal static object ReadMapKey133()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16822, 20);
        }
        internal static object ReadMapKey134()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16842, 20);
        }
        internal static object ReadMapKey135()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16862, 20);
        }
        internal static object ReadMapKey136()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16882, 20);
        }
        internal static object ReadMapKey137()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16902, 20);
        }
        internal static object ReadMapKey138()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16922, 20);
        }
        internal static object ReadMapKey139()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16942, 20);
        }
        internal static object ReadMapKey140()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16962, 20);
        }
        internal static object ReadMapKey141()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 16982, 20);
        }
        internal static object ReadMapKey142()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17002, 20);
        }
        internal static object ReadMapKey143()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17022, 20);
        }
        internal static object ReadMapKey144()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17042, 20);
        }
        internal static object ReadMapKey145()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17062, 20);
        }
        internal static object ReadMapKey146()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17082, 20);
        }
        internal static object ReadMapKey147()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17102, 20);
        }
        internal static object ReadMapKey148()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17122, 20);
        }
        internal static object ReadMapKey149()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17142, 20);
        }
        internal static object ReadMapKey150()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17162, 20);
        }
        internal static object ReadMapKey151()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17182, 20);
        }
        internal static object ReadMapKey152()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17202, 20);
        }
        internal static object ReadMapKey153()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17222, 20);
        }
        internal static object ReadMapKey154()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17242, 20);
        }
        internal static object ReadMapKey155()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17262, 20);
        }
        internal static object ReadMapKey156()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17282, 20);
        }
        internal static object ReadMapKey157()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17302, 20);
        }
        internal static object ReadMapKey158()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17322, 20);
        }
        internal static object ReadMapKey159()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17342, 20);
        }
        internal static object ReadMapKey160()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17362, 20);
        }
        internal static object ReadMapKey161()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17382, 20);
        }
        internal static object ReadMapKey162()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17402, 20);
        }
        internal static object ReadMapKey163()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17422, 20);
        }
        internal static object ReadMapKey164()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17442, 20);
        }
        internal static object ReadMapKey165()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17462, 20);
        }
        internal static object ReadMapKey166()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17482, 20);
        }
        internal static object ReadMapKey167()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17502, 20);
        }
        internal static object ReadMapKey168()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17522, 20);
        }
        internal static object ReadMapKey169()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17542, 20);
        }
        internal static object ReadMapKey170()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17562, 20);
        }
        internal static object ReadMapValue78()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17582, 20);
        }
        internal static object ReadMapValue80()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17602, 20);
        }
        internal static object ReadMapValue88()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17622, 20);
        }
        internal static object ReadMapValue89()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17642, 20);
        }
        internal static object ReadMapValue90()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17662, 20);
        }
        internal static object ReadMapValue94()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17682, 20);
        }
        internal static object ReadMapValue96()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17702, 20);
        }
        internal static object ReadMapValue98()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17722, 20);
        }
        internal static object ReadMapValue99()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17742, 20);
        }
        internal static object ReadMapValue116()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17762, 20);
        }
        internal static object ReadMapValue126()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17782, 20);
        }
        internal static object ReadMapValue129()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17802, 20);
        }
        internal static object ReadMapValue166()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17822, 20);
        }
        internal static object ReadMapValue170()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17842, 20);
        }
        internal static object ReadResultFormat()
        {
            return ((global::System.Text.Encoding)encoding).GetString((byte[])blobData, 17862, 20);
        }
    }
}
