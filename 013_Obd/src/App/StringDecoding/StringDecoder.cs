namespace App.StringDecoding
{
  /// <summary>
  /// The OBD part reaches the program's one string table under this name. Every accessor and the
  /// table itself are App.Text.StringDecoder's; this class adds nothing.
  /// </summary>
  internal sealed class StringDecoder : App.Text.StringDecoder
  {
  }
}
