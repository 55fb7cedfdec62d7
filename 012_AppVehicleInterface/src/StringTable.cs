using System.Text;
using App.Text;

namespace App
{
    /// <summary>
    /// Messages of the vehicle interface (exception and ToString texts), hidden like the program's
    /// other texts. Each accessor decodes the fixed slice its name gives: TextAt738Len34 reads 34
    /// bytes from offset 738. The table did not come with the program, so it holds the
    /// StandInTable letters.
    /// </summary>
    internal sealed class StringTable
    {
        private static readonly byte[] textData = StandInTable.Create(11538);

        private static readonly Encoding textEncoding = Encoding.Unicode;

        internal static string TextAt738Len34() { return textEncoding.GetString(textData, 738, 34); }
        internal static string TextAt2728Len14() { return textEncoding.GetString(textData, 2728, 14); }
        internal static string TextAt3342Len8() { return textEncoding.GetString(textData, 3342, 8); }
        internal static string TextAt3504Len14() { return textEncoding.GetString(textData, 3504, 14); }
        internal static string TextAt3690Len6() { return textEncoding.GetString(textData, 3690, 6); }
        internal static string TextAt4500Len26() { return textEncoding.GetString(textData, 4500, 26); }
        internal static string TextAt4526Len6() { return textEncoding.GetString(textData, 4526, 6); }
        internal static string TextAt4804Len14() { return textEncoding.GetString(textData, 4804, 14); }
        internal static string TextAt4818Len8() { return textEncoding.GetString(textData, 4818, 8); }
        internal static string TextAt4826Len32() { return textEncoding.GetString(textData, 4826, 32); }
        internal static string TextAt5308Len24() { return textEncoding.GetString(textData, 5308, 24); }
        internal static string TextAt5584Len16() { return textEncoding.GetString(textData, 5584, 16); }
        internal static string TextAt6686Len4() { return textEncoding.GetString(textData, 6686, 4); }
        internal static string TextAt6970Len14() { return textEncoding.GetString(textData, 6970, 14); }
        internal static string TextAt7326Len6() { return textEncoding.GetString(textData, 7326, 6); }
        internal static string TextAt7482Len88() { return textEncoding.GetString(textData, 7482, 88); }
        internal static string TextAt7570Len24() { return textEncoding.GetString(textData, 7570, 24); }
        internal static string TextAt7702Len122() { return textEncoding.GetString(textData, 7702, 122); }
        internal static string TextAt8394Len26() { return textEncoding.GetString(textData, 8394, 26); }
        internal static string TextAt9106Len32() { return textEncoding.GetString(textData, 9106, 32); }
        internal static string TextAt9676Len38() { return textEncoding.GetString(textData, 9676, 38); }
        internal static string TextAt10134Len20() { return textEncoding.GetString(textData, 10134, 20); }
        internal static string TextAt10842Len14() { return textEncoding.GetString(textData, 10842, 14); }
        internal static string TextAt10844Len8() { return textEncoding.GetString(textData, 10844, 8); }
        internal static string TextAt10856Len20() { return textEncoding.GetString(textData, 10856, 20); }
        internal static string TextAt11488Len32() { return textEncoding.GetString(textData, 11488, 32); }
        internal static string TextAt11520Len18() { return textEncoding.GetString(textData, 11520, 18); }
    }
}
