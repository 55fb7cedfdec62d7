/*
 * A named module with a list of strings; the list reference is stored as passed.
 */
using System.Collections.Generic;

namespace Obd
{
    public class ModuleInfo
    {
        private readonly string _Name;
        private readonly List<string> _Items;

        internal ModuleInfo(string name, List<string> items)
        {
            _Name = name;
            _Items = items;
        }
    }
}
