/*
 * Enumerable collection with six IndexedItem fields; enumeration walks achm.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace App.Caching
{
  public partial class IndexedItemList : IEnumerable<IndexedItem>
  {
    private IndexedItem item1;
    private IndexedItem item2;
    private IndexedItem item3;
    private IndexedItem item4;
    private IndexedItem item5;
    private IndexedItem item6;

    internal IndexedItemList()
    {
    }

    /// <summary>
    /// Both GetEnumerator forms share this path, so generic and non-generic loops see the same
    /// sequence.
    /// </summary>
    public IEnumerator<IndexedItem> GetEnumerator()
    {
      return achm.AsEnumerable().GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
  }
}
