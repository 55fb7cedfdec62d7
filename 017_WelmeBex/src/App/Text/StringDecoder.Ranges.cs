namespace App.Text
{
    internal partial class StringDecoder
    {
        /// <summary>
        /// Every method here passes a fixed start offset and byte count to Encoding.GetString over
        /// the shared EncryptedData array. The result is returned typed as object, so callers must
        /// cast it to string. Nothing is cached, so each call decodes the bytes again and produces
        /// a new string. The start and count are absolute byte positions, not character positions.
        /// Several ranges touch or overlap others, so changing one count can make it read bytes
        /// that belong to a neighbour.
        /// </summary>
        internal static object DecodeRange61580Len16()
        {
            // Reads bytes 61580 to 61595. It is the first of four back-to-back ranges: 61580+16
            // gives 61596, then +34 gives 61630, then +38 gives 61668, then +32 gives 61700.
            // Offsets are absolute, so a longer count here moves nothing else. It would simply
            // read into the bytes of DecodeRange61596Len34.
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 61580, 16);
        }

        /// <summary>
        /// Ends at 79882, the start of DecodeRange79882Len58.
        /// </summary>
        internal static object DecodeRange79840Len42()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 79840, 42);
        }

        internal static object DecodeRange79024Len4()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 79024, 4);
        }

        /// <summary>
        /// Final range of the run that begins at 5638. It ends at byte 5778.
        /// </summary>
        internal static object DecodeRange5742Len36()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 5742, 36);
        }

        internal static object DecodeRange78102Len26()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 78102, 26);
        }

        /// <summary>
        /// Last of three adjacent ranges starting at 65834. It ends at byte 65962.
        /// </summary>
        internal static object DecodeRange65922Len40()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 65922, 40);
        }

        internal static object DecodeRange74700Len52()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 74700, 52);
        }

        /// <summary>
        /// Ends at 75072, the start of DecodeRange75072Len40.
        /// </summary>
        internal static object DecodeRange75018Len54()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 75018, 54);
        }

        internal static object DecodeRange29120Len40()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 29120, 40);
        }

        internal static object DecodeRange3250Len40()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 3250, 40);
        }

        internal static object DecodeRange71926Len54()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 71926, 54);
        }

        internal static object DecodeRange52036Len30()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 52036, 30);
        }

        internal static object DecodeRange51288Len26()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 51288, 26);
        }

        internal static object DecodeRange50738Len14()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 50738, 14);
        }

        internal static object DecodeRange50414Len30()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 50414, 30);
        }

        internal static object DecodeRange42518Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 42518, 18);
        }

        internal static object DecodeRange26682Len50()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 26682, 50);
        }

        internal static object DecodeRange46794Len38()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 46794, 38);
        }

        internal static object DecodeRange46088Len34()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 46088, 34);
        }

        internal static object DecodeRange44630Len52()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 44630, 52);
        }

        internal static object DecodeRange62860Len44()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 62860, 44);
        }

        internal static object DecodeRange82772Len24()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 82772, 24);
        }

        internal static object DecodeRange7322Len28()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 7322, 28);
        }

        internal static object DecodeRange6374Len24()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 6374, 24);
        }

        internal static object DecodeRange54846Len34()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 54846, 34);
        }

        /// <summary>
        /// Ends at 54314, the start of DecodeRange54314Len46.
        /// </summary>
        internal static object DecodeRange54284Len30()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 54284, 30);
        }

        internal static object DecodeRange66130Len20()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 66130, 20);
        }

        internal static object DecodeRange55792Len40()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 55792, 40);
        }

        internal static object DecodeRange56520Len34()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 56520, 34);
        }

        /// <summary>
        /// Ends at 57404, the start of DecodeRange57404Len42.
        /// </summary>
        internal static object DecodeRange57370Len34()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 57370, 34);
        }

        internal static object DecodeRange58268Len40()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 58268, 40);
        }

        internal static object DecodeRange14188Len28()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 14188, 28);
        }

        /// <summary>
        /// Ends at 69322, where DecodeRange69322Len52 starts.
        /// </summary>
        internal static object DecodeRange69294Len28()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 69294, 28);
        }

        internal static object DecodeRange59820Len28()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 59820, 28);
        }

        internal static object DecodeRange10052Len60()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 10052, 60);
        }

        internal static object DecodeRange56718Len40()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 56718, 40);
        }

        internal static object DecodeRange33716Len46()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 33716, 46);
        }

        internal static object DecodeRange64048Len58()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 64048, 58);
        }

        internal static object DecodeRange65564Len64()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 65564, 64);
        }

        internal static object DecodeRange67750Len66()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 67750, 66);
        }

        internal static object DecodeRange68264Len74()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 68264, 74);
        }

        internal static object DecodeRange69322Len52()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 69322, 52);
        }

        internal static object DecodeRange70206Len58()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 70206, 58);
        }

        internal static object DecodeRange53396Len36()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 53396, 36);
        }

        /// <summary>
        /// Ends at 71926, where DecodeRange71926Len54 starts.
        /// </summary>
        internal static object DecodeRange71890Len36()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 71890, 36);
        }

        /// <summary>
        /// Ends at 73348, the start of DecodeRange73348Len40.
        /// </summary>
        internal static object DecodeRange73290Len58()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 73290, 58);
        }

        internal static object DecodeRange29320Len42()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 29320, 42);
        }

        internal static object DecodeRange75192Len44()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 75192, 44);
        }

        internal static object DecodeRange76114Len42()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 76114, 42);
        }

        internal static object DecodeRange77140Len42()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 77140, 42);
        }

        internal static object DecodeRange47488Len32()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 47488, 32);
        }

        /// <summary>
        /// Starts at 5638 + 60 = 5698 and ends at 5742, where DecodeRange5742Len36 starts.
        /// </summary>
        internal static object DecodeRange5698Len44()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 5698, 44);
        }

        internal static object DecodeRange79566Len44()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 79566, 44);
        }

        internal static object DecodeRange80610Len36()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 80610, 36);
        }

        internal static object DecodeRange514Len32()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 514, 32);
        }

        internal static object DecodeRange82424Len42()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 82424, 42);
        }

        internal static object DecodeRange83266Len42()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 83266, 42);
        }

        internal static object DecodeRange84384Len42()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 84384, 42);
        }

        internal static object DecodeRange73536Len60()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 73536, 60);
        }

        internal static object DecodeRange244Len54()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 244, 54);
        }

        internal static object DecodeRange1554Len58()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 1554, 58);
        }

        internal static object DecodeRange37760Len36()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 37760, 36);
        }

        internal static object DecodeRange81200Len46()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 81200, 46);
        }

        internal static object DecodeRange4822Len60()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 4822, 60);
        }

        internal static object DecodeRange6008Len60()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 6008, 60);
        }

        internal static object DecodeRange75886Len70()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 75886, 70);
        }

        internal static object DecodeRange79148Len44()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 79148, 44);
        }

        internal static object DecodeRange9214Len30()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 9214, 30);
        }

        internal static object DecodeRange63152Len30()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 63152, 30);
        }

        internal static object DecodeRange23066Len62()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 23066, 62);
        }

        internal static object DecodeRange11944Len40()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 11944, 40);
        }

        internal static object DecodeRange13006Len34()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 13006, 34);
        }

        internal static object DecodeRange56422Len54()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 56422, 54);
        }

        internal static object DecodeRange43128Len32()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 43128, 32);
        }

        internal static object DecodeRange848Len58()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 848, 58);
        }

        internal static object DecodeRange40632Len56()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 40632, 56);
        }

        internal static object DecodeRange54314Len46()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 54314, 46);
        }

        internal static object DecodeRange19692Len58()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 19692, 58);
        }

        internal static object DecodeRange20746Len46()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 20746, 46);
        }

        internal static object DecodeRange22050Len54()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 22050, 54);
        }

        internal static object DecodeRange84254Len44()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 84254, 44);
        }

        /// <summary>
        /// Shares its first 32 bytes with DecodeRange24722Len32.
        /// </summary>
        internal static object DecodeRange24722Len42()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 24722, 42);
        }

        internal static object DecodeRange25402Len42()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 25402, 42);
        }

        /// <summary>
        /// Same start as DecodeRange24722Len42, with 10 fewer bytes. The bytes 24722 to 24753 feed
        /// both methods.
        /// </summary>
        internal static object DecodeRange24722Len32()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 24722, 32);
        }

        internal static object DecodeRange27204Len44()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 27204, 44);
        }

        internal static object DecodeRange32034Len44()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 32034, 44);
        }

        internal static object DecodeRange28862Len36()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 28862, 36);
        }

        /// <summary>
        /// Last range in the chain that starts at 61580. It ends at byte 61700.
        /// </summary>
        internal static object DecodeRange61668Len32()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 61668, 32);
        }

        /// <summary>
        /// Ends at 25402, the start of DecodeRange25402Len42.
        /// </summary>
        internal static object DecodeRange25360Len42()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 25360, 42);
        }

        internal static object DecodeRange40756Len42()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 40756, 42);
        }

        internal static object DecodeRange32334Len42()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 32334, 42);
        }

        /// <summary>
        /// Reads 5638 to 5697. DecodeRange5698Len44 continues at 5698, and DecodeRange5742Len36 at
        /// 5742, so 5638 to 5777 is covered with no gap.
        /// </summary>
        internal static object DecodeRange5638Len60()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 5638, 60);
        }

        internal static object DecodeRange41244Len54()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 41244, 54);
        }

        internal static object DecodeRange26246Len58()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 26246, 58);
        }

        internal static object DecodeRange36710Len36()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 36710, 36);
        }

        internal static object DecodeRange60750Len30()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 60750, 30);
        }

        /// <summary>
        /// Ends at 468 + 46 = 514, the start of DecodeRange514Len32.
        /// </summary>
        internal static object DecodeRange468Len46()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 468, 46);
        }

        internal static object DecodeRange39360Len60()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 39360, 60);
        }

        internal static object DecodeRange7190Len60()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 7190, 60);
        }

        internal static object DecodeRange42266Len70()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 42266, 70);
        }

        internal static object DecodeRange61974Len30()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 61974, 30);
        }

        internal static object DecodeRange43888Len30()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 43888, 30);
        }

        internal static object DecodeRange10782Len62()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 10782, 62);
        }

        internal static object DecodeRange46188Len40()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 46188, 40);
        }

        internal static object DecodeRange16122Len34()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 16122, 34);
        }

        internal static object DecodeRange49000Len54()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 49000, 54);
        }

        /// <summary>
        /// Ends at 30130, the start of DecodeRange30130Len34.
        /// </summary>
        internal static object DecodeRange30098Len32()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 30098, 32);
        }

        /// <summary>
        /// Ends at 51230 + 58 = 51288, the start of DecodeRange51288Len26.
        /// </summary>
        internal static object DecodeRange51230Len58()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 51230, 58);
        }

        /// <summary>
        /// Ends at 6374, the start of DecodeRange6374Len24.
        /// </summary>
        internal static object DecodeRange6318Len56()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 6318, 56);
        }

        internal static object DecodeRange53502Len46()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 53502, 46);
        }

        internal static object DecodeRange79882Len58()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 79882, 58);
        }

        internal static object DecodeRange77602Len46()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 77602, 46);
        }

        internal static object DecodeRange56362Len36()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 56362, 36);
        }

        internal static object DecodeRange57112Len30()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 57112, 30);
        }

        internal static object DecodeRange15840Len30()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 15840, 30);
        }

        internal static object DecodeRange52436Len28()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 52436, 28);
        }

        /// <summary>
        /// Ends at 59364 + 48 = 59412, the start of DecodeRange59412Len34.
        /// </summary>
        internal static object DecodeRange59364Len48()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 59364, 48);
        }

        internal static object DecodeRange4030Len26()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 4030, 26);
        }

        /// <summary>
        /// Ends at 60750, the start of DecodeRange60750Len30.
        /// </summary>
        internal static object DecodeRange60706Len44()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 60706, 44);
        }

        /// <summary>
        /// Covers 61630 to 61667, ending exactly where DecodeRange61668Len32 starts.
        /// </summary>
        internal static object DecodeRange61630Len38()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 61630, 38);
        }

        /// <summary>
        /// The longest count in this part, 118 bytes. It reads 67212 to 67329 and directly follows
        /// DecodeRange67188Len24.
        /// </summary>
        internal static object DecodeRange67212Len118()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 67212, 118);
        }

        internal static object DecodeRange64396Len24()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 64396, 24);
        }

        internal static object DecodeRange23376Len22()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 23376, 22);
        }

        /// <summary>
        /// Ends at 65834 + 36 = 65870, the start of DecodeRange65870Len52. That range in turn ends
        /// at 65922, where DecodeRange65922Len40 begins.
        /// </summary>
        internal static object DecodeRange65834Len36()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 65834, 36);
        }

        internal static object DecodeRange66642Len36()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 66642, 36);
        }

        /// <summary>
        /// Ends at 67188 + 24 = 67212, which is the start of the 118-byte range read by
        /// DecodeRange67212Len118.
        /// </summary>
        internal static object DecodeRange67188Len24()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 67188, 24);
        }

        internal static object DecodeRange4164Len24()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 4164, 24);
        }

        internal static object DecodeRange632Len14()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 632, 14);
        }

        /// <summary>
        /// This range contains all of DecodeRange15102Len32. Both end at 15134, so the two share
        /// their last 32 bytes.
        /// </summary>
        internal static object DecodeRange15088Len46()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 15088, 46);
        }

        internal static object DecodeRange43258Len24()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 43258, 24);
        }

        internal static object DecodeRange69664Len14()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 69664, 14);
        }

        /// <summary>
        /// Ends at 26682, the start of DecodeRange26682Len50.
        /// </summary>
        internal static object DecodeRange26668Len14()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 26668, 14);
        }

        internal static object DecodeRange70110Len14()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 70110, 14);
        }

        internal static object DecodeRange53930Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 53930, 18);
        }

        internal static object DecodeRange22468Len28()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 22468, 28);
        }

        internal static object DecodeRange9268Len38()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 9268, 38);
        }

        internal static object DecodeRange37104Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 37104, 18);
        }

        internal static object DecodeRange73348Len40()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 73348, 40);
        }

        internal static object DecodeRange20138Len38()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 20138, 38);
        }

        internal static object DecodeRange75072Len40()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 75072, 40);
        }

        internal static object DecodeRange6702Len38()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 6702, 38);
        }

        internal static object DecodeRange76308Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 76308, 18);
        }

        /// <summary>
        /// The first 20 bytes of this range are also read by DecodeRange6626Len20.
        /// </summary>
        internal static object DecodeRange6626Len30()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 6626, 30);
        }

        /// <summary>
        /// Uses the same start as DecodeRange6626Len30 but reads only its first 20 bytes, 6626 to
        /// 6645. Any edit to those bytes changes both methods.
        /// </summary>
        internal static object DecodeRange6626Len20()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 6626, 20);
        }

        internal static object DecodeRange71694Len12()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 71694, 12);
        }

        internal static object DecodeRange33666Len20()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 33666, 20);
        }

        /// <summary>
        /// Reads bytes 12436 to 12455. Those are the last 20 of the 26 bytes read by
        /// DecodeRange12430Len26, since 12430 + 26 = 12456 = 12436 + 20. Changing any byte in that
        /// tail changes both results.
        /// </summary>
        internal static object DecodeRange12436Len20()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 12436, 20);
        }

        /// <summary>
        /// Bytes 79322 to 79349 are also read by DecodeRange79322Len28.
        /// </summary>
        internal static object DecodeRange79322Len38()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 79322, 38);
        }

        /// <summary>
        /// Same start as DecodeRange79322Len38, reading only the first 28 of those bytes, up to
        /// 79349.
        /// </summary>
        internal static object DecodeRange79322Len28()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 79322, 28);
        }

        internal static object DecodeRange80974Len32()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 80974, 32);
        }

        internal static object DecodeRange44052Len34()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 44052, 34);
        }

        internal static object DecodeRange82648Len36()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 82648, 36);
        }

        internal static object DecodeRange69062Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 69062, 18);
        }

        internal static object DecodeRange83504Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 83504, 18);
        }

        /// <summary>
        /// Reads bytes 60566 to 60583. That is the last 18 of the 28 bytes read by
        /// DecodeRange60556Len28, as 60556 + 28 = 60584 = 60566 + 18.
        /// </summary>
        internal static object DecodeRange60566Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 60566, 18);
        }

        internal static object DecodeRange84958Len30()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 84958, 30);
        }

        internal static object DecodeRange41880Len20()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 41880, 20);
        }

        internal static object DecodeRange35338Len42()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 35338, 42);
        }

        /// <summary>
        /// Lowest start offset in this part. Bytes 0 to 23 are not read by any method shown here.
        /// </summary>
        internal static object DecodeRange24Len20()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 24, 20);
        }

        internal static object DecodeRange690Len24()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 690, 24);
        }

        internal static object DecodeRange24178Len24()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 24178, 24);
        }

        internal static object DecodeRange64152Len24()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 64152, 24);
        }

        internal static object DecodeRange46020Len22()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 46020, 22);
        }

        internal static object DecodeRange38758Len34()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 38758, 34);
        }

        internal static object DecodeRange30130Len34()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 30130, 34);
        }

        internal static object DecodeRange4458Len34()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 4458, 34);
        }

        internal static object DecodeRange5258Len34()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 5258, 34);
        }

        internal static object DecodeRange6164Len42()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 6164, 42);
        }

        /// <summary>
        /// Begins right where DecodeRange6774Len52 ends (6774 + 52 = 6826), so the two ranges touch
        /// without overlapping.
        /// </summary>
        internal static object DecodeRange6826Len34()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 6826, 34);
        }

        internal static object DecodeRange44138Len20()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 44138, 20);
        }

        internal static object DecodeRange7714Len26()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 7714, 26);
        }

        internal static object DecodeRange8604Len42()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 8604, 42);
        }

        internal static object DecodeRange57404Len42()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 57404, 42);
        }

        /// <summary>
        /// Fully contains the 18-byte range read by DecodeRange60566Len18. Both stop at byte 60584.
        /// </summary>
        internal static object DecodeRange60556Len28()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 60556, 28);
        }

        internal static object DecodeRange3222Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 3222, 18);
        }

        internal static object DecodeRange11338Len22()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 11338, 22);
        }

        internal static object DecodeRange11750Len22()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 11750, 22);
        }

        internal static object DecodeRange27068Len22()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 27068, 22);
        }

        internal static object DecodeRange7270Len12()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 7270, 12);
        }

        internal static object DecodeRange13272Len32()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 13272, 32);
        }

        internal static object DecodeRange13686Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 13686, 18);
        }

        /// <summary>
        /// This 26-byte range fully contains the range of DecodeRange12436Len20, which starts 6
        /// bytes later and ends at the same byte, 12456.
        /// </summary>
        internal static object DecodeRange12430Len26()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 12430, 26);
        }

        internal static object DecodeRange14726Len34()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 14726, 34);
        }

        internal static object DecodeRange15432Len34()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 15432, 34);
        }

        internal static object DecodeRange78270Len30()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 78270, 30);
        }

        internal static object DecodeRange17280Len20()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 17280, 20);
        }

        internal static object DecodeRange17654Len16()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 17654, 16);
        }

        internal static object DecodeRange18440Len36()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 18440, 36);
        }

        internal static object DecodeRange19280Len38()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 19280, 38);
        }

        internal static object DecodeRange25200Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 25200, 18);
        }

        internal static object DecodeRange20064Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 20064, 18);
        }

        internal static object DecodeRange57672Len34()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 57672, 34);
        }

        internal static object DecodeRange19362Len44()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 19362, 44);
        }

        internal static object DecodeRange32232Len20()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 32232, 20);
        }

        internal static object DecodeRange24570Len34()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 24570, 34);
        }

        internal static object DecodeRange24484Len20()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 24484, 20);
        }

        internal static object DecodeRange33574Len20()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 33574, 20);
        }

        internal static object DecodeRange7468Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 7468, 18);
        }

        internal static object DecodeRange29846Len16()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 29846, 16);
        }

        internal static object DecodeRange25980Len16()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 25980, 16);
        }

        internal static object DecodeRange26536Len28()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 26536, 28);
        }

        internal static object DecodeRange17472Len26()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 17472, 26);
        }

        internal static object DecodeRange8288Len38()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 8288, 38);
        }

        internal static object DecodeRange26148Len34()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 26148, 34);
        }

        internal static object DecodeRange29530Len40()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 29530, 40);
        }

        internal static object DecodeRange30366Len40()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 30366, 40);
        }

        /// <summary>
        /// This range has the highest end of any method here, 85602 + 26 = 85628. EncryptedData
        /// must hold at least 85628 bytes for every method in this part to succeed. With fewer,
        /// this call fails first, with ArgumentOutOfRangeException.
        /// </summary>
        internal static object DecodeRange85602Len26()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 85602, 26);
        }

        internal static object DecodeRange32650Len26()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 32650, 26);
        }

        internal static object DecodeRange32144Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 32144, 18);
        }

        internal static object DecodeRange32462Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 32462, 18);
        }

        internal static object DecodeRange33388Len42()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 33388, 42);
        }

        internal static object DecodeRange34166Len42()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 34166, 42);
        }

        internal static object DecodeRange34590Len24()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 34590, 24);
        }

        /// <summary>
        /// Ends at 35338, the start of DecodeRange35338Len42.
        /// </summary>
        internal static object DecodeRange35314Len24()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 35314, 24);
        }

        internal static object DecodeRange50246Len28()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 50246, 28);
        }

        internal static object DecodeRange36262Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 36262, 18);
        }

        /// <summary>
        /// Reads bytes 15102 to 15133. That is the tail of DecodeRange15088Len46, because both
        /// ranges end at 15134. Edits there reach both methods.
        /// </summary>
        internal static object DecodeRange15102Len32()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 15102, 32);
        }

        internal static object DecodeRange17750Len32()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 17750, 32);
        }

        /// <summary>
        /// Ends at 70110, the start of DecodeRange70110Len14.
        /// </summary>
        internal static object DecodeRange70088Len22()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 70088, 22);
        }

        internal static object DecodeRange35562Len36()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 35562, 36);
        }

        internal static object DecodeRange39102Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 39102, 18);
        }

        internal static object DecodeRange7942Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 7942, 18);
        }

        internal static object DecodeRange40222Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 40222, 18);
        }

        /// <summary>
        /// Ends at 46188, the start of DecodeRange46188Len40.
        /// </summary>
        internal static object DecodeRange46162Len26()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 46162, 26);
        }

        /// <summary>
        /// The first 36 bytes of this range are shared with DecodeRange41610Len36.
        /// </summary>
        internal static object DecodeRange41610Len46()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 41610, 46);
        }

        /// <summary>
        /// Same start as DecodeRange41610Len46, reading 36 of its 46 bytes.
        /// </summary>
        internal static object DecodeRange41610Len36()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 41610, 36);
        }

        /// <summary>
        /// Ends at 43128, the start of DecodeRange43128Len32.
        /// </summary>
        internal static object DecodeRange43110Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 43110, 18);
        }

        internal static object DecodeRange43664Len22()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 43664, 22);
        }

        internal static object DecodeRange44430Len30()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 44430, 30);
        }

        internal static object DecodeRange44850Len30()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 44850, 30);
        }

        internal static object DecodeRange63656Len32()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 63656, 32);
        }

        internal static object DecodeRange46278Len22()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 46278, 22);
        }

        /// <summary>
        /// Ends at 81200, the start of DecodeRange81200Len46.
        /// </summary>
        internal static object DecodeRange81178Len22()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 81178, 22);
        }

        internal static object DecodeRange47250Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 47250, 18);
        }

        internal static object DecodeRange30662Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 30662, 18);
        }

        /// <summary>
        /// Ends at 48980 + 20 = 49000, the start of DecodeRange49000Len54.
        /// </summary>
        internal static object DecodeRange48980Len20()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 48980, 20);
        }

        internal static object DecodeRange49340Len20()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 49340, 20);
        }

        internal static object DecodeRange49404Len38()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 49404, 38);
        }

        internal static object DecodeRange49810Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 49810, 18);
        }

        internal static object DecodeRange50316Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 50316, 18);
        }

        internal static object DecodeRange51828Len16()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 51828, 16);
        }

        internal static object DecodeRange52562Len28()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 52562, 28);
        }

        internal static object DecodeRange13962Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 13962, 18);
        }

        internal static object DecodeRange25730Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 25730, 18);
        }

        internal static object DecodeRange53762Len18()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 53762, 18);
        }

        internal static object DecodeRange54408Len30()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 54408, 30);
        }

        internal static object DecodeRange35448Len30()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 35448, 30);
        }

        /// <summary>
        /// Ends at 77570 + 32 = 77602, the start of DecodeRange77602Len46.
        /// </summary>
        internal static object DecodeRange77570Len32()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 77570, 32);
        }

        internal static object DecodeRange10296Len32()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 10296, 32);
        }

        internal static object DecodeRange57304Len42()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 57304, 42);
        }

        internal static object DecodeRange57968Len22()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 57968, 22);
        }

        internal static object DecodeRange37958Len22()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 37958, 22);
        }

        internal static object DecodeRange28420Len20()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 28420, 20);
        }

        internal static object DecodeRange59412Len34()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 59412, 34);
        }

        internal static object DecodeRange31080Len16()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 31080, 16);
        }

        internal static object DecodeRange60400Len36()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 60400, 36);
        }

        internal static object DecodeRange72368Len36()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 72368, 36);
        }

        internal static object DecodeRange62328Len50()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 62328, 50);
        }

        internal static object DecodeRange76808Len50()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 76808, 50);
        }

        internal static object DecodeRange74200Len34()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 74200, 34);
        }

        /// <summary>
        /// Covers 61596 to 61629, touching DecodeRange61580Len16 before it and
        /// DecodeRange61630Len38 after it.
        /// </summary>
        internal static object DecodeRange61596Len34()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 61596, 34);
        }

        /// <summary>
        /// Covers 65870 to 65921, between DecodeRange65834Len36 and DecodeRange65922Len40.
        /// </summary>
        internal static object DecodeRange65870Len52()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 65870, 52);
        }

        /// <summary>
        /// Shares its first 42 bytes with DecodeRange6774Len42. It ends at 6826, the exact start of
        /// DecodeRange6826Len34.
        /// </summary>
        internal static object DecodeRange6774Len52()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 6774, 52);
        }

        /// <summary>
        /// Same start as DecodeRange6774Len52, reading its first 42 bytes.
        /// </summary>
        internal static object DecodeRange6774Len42()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 6774, 42);
        }

        internal static object DecodeRange68696Len44()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 68696, 44);
        }

        internal static object DecodeRange16018Len34()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 16018, 34);
        }

        internal static object DecodeRange43808Len40()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 43808, 40);
        }

        internal static object DecodeRange70352Len28()
        {
            return StringDecoder.textEncoding.GetString((byte[])StringDecoder.EncryptedData, 70352, 28);
        }
    }
}
