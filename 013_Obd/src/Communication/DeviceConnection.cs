/*
 * Base for device links. A subclass points the link at a target with PrepareTarget, then OpenAsync
 * runs ConnectAsync, which hands the subclass's ActionSendAsync a fresh cancellation token. The
 * token source exists only while that attempt runs, so a subclass can cancel a connect in
 * progress. Streams, timeouts and teardown are left to each subclass.
 */
using Events;

using System.Threading;
using System.Threading.Tasks;

namespace Communication
{
    internal abstract class DeviceConnection : System.IDisposable
    {
        protected readonly EventSource Context;
        protected CancellationTokenSource CancellationSource;
        internal abstract bool IsConnected { get; }
        internal abstract int ReadTimeout { get; }
        internal abstract int WriteTimeout { get; }
        internal abstract void PrepareTarget(DescribedTarget target);
        protected abstract Task ActionSendAsync(CancellationToken cancelActionToken);
        internal abstract System.IO.Stream GetReadStream();
        internal abstract System.IO.Stream GetWriteStream();
        internal abstract void SetInstance();
        internal abstract bool TryUseStream(System.IO.Stream stream);
        internal abstract void SetTimeouts(int readTimeoutInMilliseconds, int writeTimeoutInMilliseconds);
        internal abstract void CompleteScan();
        public abstract void Dispose();

        internal DeviceConnection(EventSource context)
        {
            this.Context = context;
        }

        /// <summary>
        /// Opens the link to the target given to PrepareTarget.
        /// </summary>
        internal virtual Task OpenAsync()
        {
            return this.ConnectAsync();
        }

        /// <summary>
        /// Any exception from ActionSendAsync, cancellation included, reaches the caller after the
        /// token source is disposed.
        /// </summary>
        protected async Task ConnectAsync()
        {
            this.CancellationSource = new CancellationTokenSource();
            try
            {
                await this.ActionSendAsync(this.CancellationSource.Token);
            }
            finally
            {
                // Set to null so a cancel after the attempt finds no source and does nothing.
                this.CancellationSource?.Dispose();
                this.CancellationSource = null;
            }
        }
    }
}
