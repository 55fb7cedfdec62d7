using System.Collections.Generic;

namespace WelmeBex.OBD2.Enhanced
{
    /// <summary>
    /// The enhanced (manufacturer) diagnostics loaded for the active vehicle: its module versions
    /// and parameters. They come from the enhanced definition database (see ToyotaCarMake); the
    /// program ships none, so the lists stay empty.
    /// </summary>
    public class EnhancedDiagnosticManager
    {
        public EnhancedDiagnosticManager()
        {
            EnhancedParameters = new Dictionary<string, EnhancedParameterShort>();
            ModuleData = new EnhancedModuleData();
            SupportedParameters = new List<EnhancedParameterShort>();
        }

        /// <summary>
        /// The parameters of the loaded diagnostics, by identifier.
        /// </summary>
        public Dictionary<string, EnhancedParameterShort> EnhancedParameters { get; private set; }

        public EnhancedModuleData ModuleData { get; private set; }

        /// <summary>
        /// The parameters the connected vehicle answered to in the last scan.
        /// </summary>
        public List<EnhancedParameterShort> SupportedParameters { get; private set; }
    }
}
