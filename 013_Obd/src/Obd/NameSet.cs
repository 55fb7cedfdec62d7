/*
 * Wraps a hash set of strings, so each name is held only once.
 */
using System.Collections.Generic;

namespace Obd
{
    internal class NameSet
    {
        private HashSet<string> _Values = new HashSet<string>();
    }
}
