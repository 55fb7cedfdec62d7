/*
 * Exposes the configured loggable items as an enumerable sequence with only a getter.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.Logging
{
    public interface IConfiguredLoggableItems
    {
        IEnumerable<LoggableItem> ConfiguredLoggableItems { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
