using System.Collections.Generic;

namespace WelmeBex.OBD2.Enhanced
{
    /// <summary>
    /// The modules of the loaded diagnostics, one entry for each version (model year range).
    /// </summary>
    public class EnhancedModuleData
    {
        public EnhancedModuleData()
        {
            AllModuleVersions = new List<EnhancedModuleShort>();
        }

        public List<EnhancedModuleShort> AllModuleVersions { get; private set; }
    }
}
