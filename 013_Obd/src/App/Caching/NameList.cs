using System.Collections.Generic;

namespace App.Caching
{
  public partial class NameList
  {
    private string text;

    public NameList()
    {
    }

    /// <summary>
    /// Enumerates the non-empty names held in the list text.
    /// </summary>
    public IEnumerable<string> GetNames()
    {
      // A null or empty text yields nothing. Empty entries produced by the split are also dropped,
      // so callers never receive blank names.
      string value = acgz;
      if (string.IsNullOrEmpty(value))
        yield break;

      foreach (string name in ad.ahc.moe(value))
      {
        if (!string.IsNullOrEmpty(name))
          yield return name;
      }
    }
  }
}
