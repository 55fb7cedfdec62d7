using System.Collections.Generic;
using System.Linq;

namespace WelmeBex.OBD2.Enhanced.Toyota
{
    /// <summary>
    /// A Toyota vehicle with enhanced diagnostics: it records which diagnostic steps were
    /// performed and keeps the parameters of its modules.
    /// </summary>
    public class EnhancedToyotaVehicle : ToyotaVehicle
    {
        private readonly Dictionary<string, List<EnhancedParameterShort>> moduleParameters = new Dictionary<string, List<EnhancedParameterShort>>();
        private List<EnhancedParameterShort> parameterStates = new List<EnhancedParameterShort>();

        /// <summary>
        /// The diagnostic steps performed so far.
        /// </summary>
        public EnhancedDiagnosticModeType PreEnhancedDiagnosticsPerformed { get; private set; }

        public void SetEnhancedDiagnosticsPerformed(EnhancedDiagnosticModeType mode)
        {
            PreEnhancedDiagnosticsPerformed |= mode;
        }

        /// <summary>
        /// Keeps the states of the loaded parameters with this vehicle.
        /// </summary>
        public void SaveEnhancedDiagnosticParameterStatesToVehicle(IEnumerable<EnhancedParameterShort> parameters)
        {
            parameterStates = parameters.ToList();
        }

        /// <summary>
        /// Keeps a parameter's metadata with the module it belongs to.
        /// </summary>
        public void SaveEnhancedDiagnosticParameterToVehicle(string dataIdentifier, EnhancedParameterShort parameter)
        {
            List<EnhancedParameterShort> parameters;

            if (!moduleParameters.TryGetValue(dataIdentifier, out parameters))
            {
                parameters = new List<EnhancedParameterShort>();
                moduleParameters[dataIdentifier] = parameters;
            }

            if (!parameters.Contains(parameter))
                parameters.Add(parameter);
        }
    }
}
