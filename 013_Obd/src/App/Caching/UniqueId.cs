/*
 * Identifier that wraps a string and is compared and hashed by that string.
 */
namespace App.Caching
{
  public partial class UniqueId
  {
    private readonly string value;

    public UniqueId(string value)
    {
      this.value = value;
    }

    /// <summary>
    /// A new identifier that no other item has (a GUID).
    /// </summary>
    public static UniqueId CreateId()
    {
      // The GUID text uses the standard hyphenated 8-4-4-4-12 hex form.
      return new UniqueId(System.Guid.NewGuid().ToString());
    }

    public override string ToString()
    {
      return value;
    }

    public override bool Equals(object obj)
    {
      if (ReferenceEquals(obj, this))
        return true;

      UniqueId other = obj as UniqueId;
      // The as cast also accepts subclasses; the string comparison is ordinal and case-sensitive.
      return other != null && other.value == value;
    }

    public override int GetHashCode()
    {
      return value.GetHashCode();
    }
  }
}
