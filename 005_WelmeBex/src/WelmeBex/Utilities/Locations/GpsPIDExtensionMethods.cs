/*
 * Adds a DispatchGpsPIDs extension method to PIDMonitor that takes a Location and a UnitSystem.
 */
using WelmeBex.OBD2;

namespace WelmeBex.Utilities.Locations
{
    public static class GpsPIDExtensionMethods
    {
        #region Methods

        public static void DispatchGpsPIDs(this PIDMonitor pidMonitor, Location location, UnitSystem unitSystem)
        {
        }

		#endregion
	}
}
