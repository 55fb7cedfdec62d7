/*
 * Struct key of kind, name and text; with no overrides, equality and hashing use ValueType's
 * field-by-field defaults.
 */
namespace App.Caching
{
  internal struct LookupKey
  {
    private readonly ReadingKind kind;
    private readonly string name;
    private readonly string text;

    internal LookupKey(ReadingKind kind, string name, string text)
    {
      this.kind = kind;
      this.name = name;
      this.text = text;
    }
  }
}
