using System.Text;

namespace App.Text
{
    /// <summary>
    /// Texts of the driving history (table and column names, unit names, formats, the store key),
    /// hidden like the program's other texts. Each accessor decodes the fixed slice its name gives:
    /// GetText3008Len22 reads 22 bytes from offset 3008. The table did not come with the program, so
    /// it holds the StandInTable letters.
    /// </summary>
    internal sealed class TextResources
    {
        private static readonly byte[] textData = StandInTable.Create(4908);

        private static readonly Encoding textEncoding = Encoding.Unicode;

        internal static string GetText16Len6() { return textEncoding.GetString(textData, 16, 6); }
        internal static string GetText88Len8() { return textEncoding.GetString(textData, 88, 8); }
        internal static string GetText168Len6() { return textEncoding.GetString(textData, 168, 6); }
        internal static string GetText174Len44() { return textEncoding.GetString(textData, 174, 44); }
        internal static string GetText248Len14() { return textEncoding.GetString(textData, 248, 14); }
        internal static string GetText380Len6() { return textEncoding.GetString(textData, 380, 6); }
        internal static string GetText446Len4() { return textEncoding.GetString(textData, 446, 4); }
        internal static string GetText554Len42() { return textEncoding.GetString(textData, 554, 42); }
        internal static string GetText636Len28() { return textEncoding.GetString(textData, 636, 28); }
        internal static string GetText646Len18() { return textEncoding.GetString(textData, 646, 18); }
        internal static string GetText716Len32() { return textEncoding.GetString(textData, 716, 32); }
        internal static string GetText768Len44() { return textEncoding.GetString(textData, 768, 44); }
        internal static string GetText796Len16() { return textEncoding.GetString(textData, 796, 16); }
        internal static string GetText1028Len4() { return textEncoding.GetString(textData, 1028, 4); }
        internal static string GetText1134Len8() { return textEncoding.GetString(textData, 1134, 8); }
        internal static string GetText1178Len26() { return textEncoding.GetString(textData, 1178, 26); }
        internal static string GetText1188Len16() { return textEncoding.GetString(textData, 1188, 16); }
        internal static string GetText1204Len48() { return textEncoding.GetString(textData, 1204, 48); }
        internal static string GetText1462Len26() { return textEncoding.GetString(textData, 1462, 26); }
        internal static string GetText1516Len18() { return textEncoding.GetString(textData, 1516, 18); }
        internal static string GetText1548Len28() { return textEncoding.GetString(textData, 1548, 28); }
        internal static string GetText1652Len18() { return textEncoding.GetString(textData, 1652, 18); }
        internal static string GetText1652Len34() { return textEncoding.GetString(textData, 1652, 34); }
        internal static string GetText1686Len22() { return textEncoding.GetString(textData, 1686, 22); }
        internal static string GetText1772Len22() { return textEncoding.GetString(textData, 1772, 22); }
        internal static string GetText1794Len8() { return textEncoding.GetString(textData, 1794, 8); }
        internal static string GetText1952Len6() { return textEncoding.GetString(textData, 1952, 6); }
        internal static string GetText1958Len14() { return textEncoding.GetString(textData, 1958, 14); }
        internal static string GetText1974Len38() { return textEncoding.GetString(textData, 1974, 38); }
        internal static string GetText2014Len32() { return textEncoding.GetString(textData, 2014, 32); }
        internal static string GetText2228Len22() { return textEncoding.GetString(textData, 2228, 22); }
        internal static string GetText2336Len24() { return textEncoding.GetString(textData, 2336, 24); }
        internal static string GetText2352Len8() { return textEncoding.GetString(textData, 2352, 8); }
        internal static string GetText2360Len28() { return textEncoding.GetString(textData, 2360, 28); }
        internal static string GetText2388Len24() { return textEncoding.GetString(textData, 2388, 24); }
        internal static string GetText2572Len24() { return textEncoding.GetString(textData, 2572, 24); }
        internal static string GetText2684Len64() { return textEncoding.GetString(textData, 2684, 64); }
        internal static string GetText2816Len42() { return textEncoding.GetString(textData, 2816, 42); }
        internal static string GetText3008Len22() { return textEncoding.GetString(textData, 3008, 22); }
        internal static string GetText3192Len28() { return textEncoding.GetString(textData, 3192, 28); }
        internal static string GetText3192Len34() { return textEncoding.GetString(textData, 3192, 34); }
        internal static string GetText3288Len28() { return textEncoding.GetString(textData, 3288, 28); }
        internal static string GetText3398Len26() { return textEncoding.GetString(textData, 3398, 26); }
        internal static string GetText3536Len34() { return textEncoding.GetString(textData, 3536, 34); }
        internal static string GetText3570Len24() { return textEncoding.GetString(textData, 3570, 24); }
        internal static string GetText3632Len28() { return textEncoding.GetString(textData, 3632, 28); }
        internal static string GetText3676Len48() { return textEncoding.GetString(textData, 3676, 48); }
        internal static string GetText3724Len16() { return textEncoding.GetString(textData, 3724, 16); }
        internal static string GetText3926Len18() { return textEncoding.GetString(textData, 3926, 18); }
        internal static string GetText4278Len36() { return textEncoding.GetString(textData, 4278, 36); }
        internal static string GetText4334Len42() { return textEncoding.GetString(textData, 4334, 42); }
        internal static string GetText4454Len16() { return textEncoding.GetString(textData, 4454, 16); }
        internal static string GetText4566Len16() { return textEncoding.GetString(textData, 4566, 16); }
        internal static string GetText4640Len30() { return textEncoding.GetString(textData, 4640, 30); }
        internal static string GetText4694Len14() { return textEncoding.GetString(textData, 4694, 14); }
        internal static string GetText4750Len18() { return textEncoding.GetString(textData, 4750, 18); }
        internal static string GetText4800Len36() { return textEncoding.GetString(textData, 4800, 36); }
        internal static string GetText4868Len24() { return textEncoding.GetString(textData, 4868, 24); }
        internal static string GetText4892Len16() { return textEncoding.GetString(textData, 4892, 16); }
    }
}
