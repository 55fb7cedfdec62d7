/*
 * Stores model elements without repeats, so adding an element equal to one already held changes
 * nothing. Enumeration follows HashSet order, which is not defined.
 */
using System.Collections;
using System.Collections.Generic;

namespace App.Caching
{
    public class ItemSet : IEnumerable<ModelElement>
    {
        private readonly HashSet<ModelElement> items = new HashSet<ModelElement>();

        public ItemSet() { }

        public IEnumerator<ModelElement> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
