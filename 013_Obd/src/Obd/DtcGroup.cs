/*
 * Holds a list of module entries, each a name with its strings.
 */
using System.Collections.Generic;

namespace Obd
{
    public class DtcGroup
    {
        private readonly List<ModuleInfo> _Items = new List<ModuleInfo>();
    }
}
