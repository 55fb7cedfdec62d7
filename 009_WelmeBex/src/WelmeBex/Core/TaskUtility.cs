/*
 * Helpers for awaiting tasks: running one unobserved while logging its failure, polling a
 * condition, and bounding a wait by a timeout or cancellation token. The public TimeoutAfter
 * overloads race the task against a delay and leave it running if it loses. Every await uses
 * ConfigureAwait(false), so continuations do not return to the caller's synchronization context.
 */
using WelmeBex.Core.Logging;

using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace WelmeBex.Core
{
    public static class TaskUtility
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static async void FireAndForget(this Task task, IMessageLogService? messageLogService = null)
        {
            try
            {
                await task.ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                messageLogService?.LogError(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static async Task DelayUntil(Func<bool> isCompleted, int delayTimeMilliseconds, int timeoutMilliseconds)
        {
            // Time is counted by adding the delay rather than measured, and a timeout returns
            // silently. Example: delay 100 and timeout 250 check at 0, 100, 200 and 300, returning
            // at 300 because 300 > 250.
            var elapsedMilliseconds = 0;
            while (!isCompleted())
            {
                if (elapsedMilliseconds > timeoutMilliseconds)
                    return;

                await Task.Delay(delayTimeMilliseconds).ConfigureAwait(false);
                elapsedMilliseconds += delayTimeMilliseconds;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static async Task<bool> TimeoutAfter(this Task task, TimeSpan timeout, bool throwExceptionOnTimeout = false)
        {
            try
            {
                // true when the task finishes in time. Exceptions from the task itself still
                // propagate.
                await task.WaitAsync(timeout).ConfigureAwait(false);

                return true;
            }
            catch (TimeoutException)
            {
                if (throwExceptionOnTimeout)
                    throw;
                // On timeout, either the TimeoutException is rethrown or false is returned,
                // depending on the flag.
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static async Task TimeoutAfter(this Task task, TimeSpan timeout, CancellationToken cancellationToken, bool throwExceptionOnTimeout = false, bool throwExceptionOnCanceled = false)
        {
            try
            {
                // With both flags false this returns normally on completion, timeout or
                // cancellation alike, so callers cannot tell which happened.
                await task.WaitAsync(timeout, cancellationToken).ConfigureAwait(false);
            }
            catch (TimeoutException)
            {
                if (throwExceptionOnTimeout)
                    throw;
            }
            catch (OperationCanceledException)
            {
                if (throwExceptionOnCanceled)
                    throw;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static async Task TimeoutAfter(Func<CancellationToken, ValueTask> getTask, TimeSpan timeout, CancellationToken cancellationToken)
        {
            // The source cancels itself once the timeout elapses. The caller's token is forwarded
            // to it, so either one cancels the token given to getTask.
            using var cts = new CancellationTokenSource(timeout);
            // Declared after cts, so it is disposed first and the callback cannot fire on an
            // already disposed source.
            using var cancellationRegistration = cancellationToken.Register(cts.Cancel);

            try
            {
                await getTask(cts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException) when (!cancellationToken.IsCancellationRequested)
            {
                throw new TimeoutException();
            }
        }

        /// <summary>
        /// Waits for the task until it completes, the timeout passes (TimeoutException) or the
        /// token is cancelled (OperationCanceledException); the task itself keeps running.
        /// </summary>
        private static async Task WaitAsync(this Task task, TimeSpan timeout, CancellationToken cancellationToken = default)
        {
            // Linked to the caller's token, so cancelling either one ends the delay early.
            using var delayCancellation = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            if (await Task.WhenAny(task, Task.Delay(timeout, delayCancellation.Token)).ConfigureAwait(false) != task)
            {
                // Checked before the timeout so that a caller cancellation surfaces as
                // OperationCanceledException rather than TimeoutException.
                cancellationToken.ThrowIfCancellationRequested();
                throw new TimeoutException();
            }

            // Stops the pending delay once the task has won.
            delayCancellation.Cancel();
            // Awaiting the finished task rethrows its own exception or cancellation.
            await task.ConfigureAwait(false);
        }
    }
}
