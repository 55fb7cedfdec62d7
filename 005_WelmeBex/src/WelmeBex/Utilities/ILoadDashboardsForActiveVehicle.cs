/*
 * Loads the active vehicle's dashboards and activates the page at an index.
 */
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities
{
    public interface ILoadDashboardsForActiveVehicle
	{
	    [MethodImpl(MethodImplOptions.NoInlining)]
        void LoadDashboardsForActiveVehicle(int activatePageIndex);
	}
}
