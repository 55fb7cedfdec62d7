/*
 * Holds twelve names, each decoded once in the static constructor. It also declares twelve table
 * kinds numbered 0 to 11, which the mapping attributes pass to Lookups.GetName to get a table or
 * column name.
 */
using App.StringDecoding;

namespace Storage
{
  internal static class Lookups
  {
    private static readonly string Name0;
    private static readonly string Name1;
    private static readonly string Name2;
    private static readonly string Name3;
    private static readonly string Name4;
    private static readonly string Name5;
    private static readonly string Name6;
    private static readonly string Name7;
    private static readonly string Name8;
    private static readonly string Name9;
    private static readonly string Name10;
    private static readonly string Name11;

    /// <summary>
    /// All twelve fields are set before any static member is used. If a decoder call throws here,
    /// the type fails to initialize and stays unusable for the rest of the process.
    /// </summary>
    static Lookups()
    {
      Name0 = (string) StringDecoder.DecodeAt49220Len6();
      Name1 = (string) StringDecoder.DecodeAt2222Len4();
      Name2 = (string) StringDecoder.DecodeAt13868Len8();
      Name3 = (string) StringDecoder.DecodeAt109302Len30();
      Name4 = (string) StringDecoder.DecodeAt108788Len30();
      Name5 = (string) StringDecoder.DecodeAt107850Len28();
      Name6 = (string) StringDecoder.DecodeAt51768Len28();
      Name7 = (string) StringDecoder.DecodeAt20894Len22();
      Name8 = (string) StringDecoder.DecodeAt58898Len22();
      Name9 = (string) StringDecoder.DecodeAt15000Len10();
      Name10 = (string) StringDecoder.DecodeAt35300Len26();
      Name11 = (string) StringDecoder.DecodeAt104436Len10();
    }

    /// <summary>
    /// Each value is set explicitly, so reordering the members doesn't change the number an
    /// attribute stores.
    /// </summary>
    internal enum TableKind
    {
      Kind0 = 0,
      Kind1 = 1,
      Kind2 = 2,
      Kind3 = 3,
      Kind4 = 4,
      Kind5 = 5,
      Kind6 = 6,
      Kind7 = 7,
      Kind8 = 8,
      Kind9 = 9,
      Kind10 = 10,
      Kind11 = 11,
    }
  }
}
