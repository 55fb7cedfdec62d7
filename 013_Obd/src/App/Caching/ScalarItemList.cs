/*
 * Enumerable list with four ScalarItem fields; enumeration walks achu.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace App.Caching
{
  public partial class ScalarItemList : IEnumerable<ScalarItem>
  {
    private ScalarItem item1;
    private ScalarItem item2;
    private ScalarItem item3;
    private ScalarItem item4;

    internal ScalarItemList()
    {
    }

    /// <summary>
    /// The non-generic enumerator delegates here, so both forms yield the same items.
    /// </summary>
    public IEnumerator<ScalarItem> GetEnumerator()
    {
      return achu.AsEnumerable().GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
  }
}
