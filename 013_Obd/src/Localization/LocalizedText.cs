/*
 * Holds four display strings, each fetched once from StringDecoder by the static constructor
 * before any field is first read, and fixed after that as readonly fields.
 */
using App.StringDecoding;

namespace Localization
{
    internal static class LocalizedText
    {
        internal static readonly string PrimaryText;
        internal static readonly string SecondaryText;
        internal static readonly string TertiaryText;
        internal static readonly string FooterText;

        static LocalizedText()
        {
            PrimaryText = (string)StringDecoder.GetPrimaryText();
            SecondaryText = (string)StringDecoder.GetSecondaryText();
            TertiaryText = (string)StringDecoder.GetTertiaryText();
            FooterText = (string)StringDecoder.GetFooterText();
        }
    }
}
