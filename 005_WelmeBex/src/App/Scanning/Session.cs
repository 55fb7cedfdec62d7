/*
 * Creates a connection monitor and a code store for each session, from a path or a given database,
 * and disposes a resource when done.
 */
using System;

namespace App.Scanning
{
    public partial class Session : IDisposable
    {
        private EventHandler<ItemEventArgs> primaryItemHandler;

        private EventHandler<ItemEventArgs> secondaryItemHandler;

        public Session(string a)
        {
            monitor = new Connectivity.ConnectionMonitor();

            store = new TroubleCodeItem.PidSource(TroubleCodeItem.PidSource.FromPath(a), false);
        }

        public Session(TroubleCodeItem.CodeDatabase a)
        {
            monitor = new Connectivity.ConnectionMonitor();

            // A null database throws ArgumentNullException at once, after the monitor exists but
            // before the store is assigned.
            store = a ?? throw new ArgumentNullException(
                (string)App.Resources.ResourceUnpacker.ReadTextAt4696Len20()
            );
        }

        public void Dispose() =>
            ((IDisposable)resource).Dispose();
    }
}
