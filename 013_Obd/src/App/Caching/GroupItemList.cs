/*
 * Enumerable list of group items read from acju, with a default item built on first use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace App.Caching
{
  public partial class GroupItemList : IEnumerable<GroupItem>
  {
    /// <summary>
    /// Thread-safe Lazy: CreateDefaultItem runs at most once, even when several threads ask for it
    /// at the same time.
    /// </summary>
    private readonly Lazy<GroupItem> defaultItem = new Lazy<GroupItem>(CreateDefaultItem, true);

    internal GroupItemList()
    {
    }

    public IEnumerator<GroupItem> GetEnumerator()
    {
      return acju.AsEnumerable().GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
  }
}
