/*
 * Bundles a diagnostic section with its fault descriptions and signal bindings. A null collection
 * is replaced by an empty one, so later code can enumerate both without null checks.
 */
using System.Collections.Generic;

namespace Obd
{
    public class DiagnosticReport
    {
        public DiagnosticReport(DiagnosticSection section, FaultDescriptionCollection descriptions, BindingCollection bindings) {
            this.section = section;
            this.descriptions = descriptions ?? new FaultDescriptionCollection(new List<FaultDescription>(0));
            this.bindings = bindings ?? new BindingCollection(new List<SignalBinding>(0));
        }

        #region Fields
        /// <summary>
        /// May be null, since the constructor does not check it.
        /// </summary>
        private readonly DiagnosticSection section;
        // Can't be null, Can be empty when there are no reports to create
        private readonly FaultDescriptionCollection descriptions;
        private readonly BindingCollection bindings;
        #endregion
    }
}
