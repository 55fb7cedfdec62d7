/*
 * Exposes a list of fault descriptions as an enumerable only. Both enumerator methods hand out the
 * list's own enumerator, so changing the list during a loop fails as it does with List<T>.
 */
using System.Collections;
using System.Collections.Generic;

namespace Obd
{
    public class FaultDescriptionCollection : IEnumerable<FaultDescription>
    {
        internal FaultDescriptionCollection(List<FaultDescription> descriptions)
        {
            this.descriptions = descriptions;
        }

        private readonly List<FaultDescription> descriptions;

        #region IEnumerable<FaultDescription> members

        public IEnumerator<FaultDescription> GetEnumerator()
        {
            return descriptions.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return descriptions.GetEnumerator();
        }
        #endregion
    }
}
