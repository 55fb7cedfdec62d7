/*
 * Contract for a source that builds and returns default dashboards.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities
{
    public interface ICreateDefaultDashboards
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        IList<Dashboard> CreateDefaultDashboards();
    }
}
