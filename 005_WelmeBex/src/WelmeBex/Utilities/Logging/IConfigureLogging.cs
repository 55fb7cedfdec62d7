/*
 * Contract for editing the set of items to log: add one, remove one, test membership, or remove
 * every item at once.
 */
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.Logging
{
    public interface IConfigureLogging
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        void AddItem(LoggableItem loggableItem);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void RemoveItem(LoggableItem loggableItem);

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool Contains(LoggableItem loggableItem);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void RemoveAll();
    }
}
