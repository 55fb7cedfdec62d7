/*
 * Contract for anything that can report a Location value.
 */
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.Locations
{
    public interface ILocationProvider
	{
		Location Location { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	}
}
