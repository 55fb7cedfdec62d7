/*
 * Task-returning event delegates, plus extensions that raise one by calling every subscriber and
 * returning a single task that completes once all of their tasks have completed.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace WelmeBex.Core
{
    public delegate Task AsyncEventHandler(object sender, EventArgs e);

    public delegate Task AsyncEventHandler<T>(object sender, T e);

    public static class AsyncEventHandlerExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Task InvokeAsync<TArgs>(this AsyncEventHandler<TArgs> eventHandler, object sender, TArgs e)
        {
            // The handler must not be null, because GetInvocationList is called on it directly.
            // Subscribers are called in invocation-list order. A handler that throws before it
            // returns its task stops the enumeration, so handlers after it are not called.
            return Task.WhenAll(eventHandler.GetInvocationList()
                                            .Cast<AsyncEventHandler<TArgs>>()
                                            .Select(eh => eh(sender, e)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Task InvokeAsync(this AsyncEventHandler eventHandler, object sender, EventArgs e)
        {
            return Task.WhenAll(eventHandler.GetInvocationList()
                                            .Cast<AsyncEventHandler>()
                                            .Select(eh => eh(sender, e)));
        }
    }
}
