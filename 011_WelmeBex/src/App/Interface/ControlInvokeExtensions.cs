using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace App.Interface
{
	public static class ControlInvokeExtensions
	{
		/// <summary>
		/// IS OK TO CALL FROM ANY THREAD
		/// Asynchronously run code on the gui thread 
		/// </summary>
		/// <param name="obj">Control being invoked</param>
		/// <param name="action">Code to run</param>
		/// <returns>Awaitable task</returns>
		static public Task RunOnGuiThreadAsync(this Control obj, Action action)
		{
			// A disposed control has no window handle to post to, so the work is dropped and the
			// caller gets an already completed task.
			if(obj.IsDisposed || obj.Disposing)
			{
				return Task.CompletedTask;
			}

			// We can execute directly if we're already running on the correct thread.
			// No need to do a pointless invoke.
			if(!obj.InvokeRequired)
			{
				action();
				return Task.CompletedTask;
			}

			// BeginInvoke returns at once, so this task carries the action's completion or
			// exception back to an awaiting caller.
			var tcs = new TaskCompletionSource<bool>();

			obj.BeginInvoke((Action)( () => {
				try
				{
					action();
					tcs.TrySetResult(true);
				}
				catch(Exception e)
				{
					// Any exception is stored on the task instead of escaping onto the message
					// loop.
					tcs.TrySetException(e);
				}
			}));
			return tcs.Task;
		}

		/// <summary>
		/// IS OK TO CALL FROM ANY THREAD
		/// Asynchronously run code on the gui thread 
		/// </summary>
		/// <param name="obj">Control being invoked</param>
		/// <param name="task">Async code to run</param>
		/// <returns>Awaitable task</returns>
		static public Task RunOnGuiThreadAsync(this Control obj, Func<Task> task)
		{
			// Same rule as above: a disposed or disposing control runs nothing.
			if(obj.IsDisposed || obj.Disposing)
			{
				return Task.CompletedTask;
			}

			var tcs = new TaskCompletionSource<bool>();

			obj.BeginInvoke((Action)(async () =>
			{
				try
				{
					await task().ConfigureAwait(continueOnCapturedContext: false);
					tcs.TrySetResult(true);
				}
				catch(Exception e)
				{
					tcs.TrySetException(e);
				}
			}));

			return tcs.Task;
		}

		/// <summary>
		/// IS OK TO CALL FROM ANY THREAD
		/// Syncronously run code on the gui thread 
		/// </summary>
		/// <param name="obj">Control being invoked</param>
		/// <param name="action">Code to run</param>
		static public void RunOnGuiThreadSync(this Control obj, Action action)
		{
			// Returns without running the action when the control is gone, so callers cannot tell
			// whether it ran.
			if(obj.IsDisposed || obj.Disposing)
			{
				return;
			}
			// We can execute directly if we're already running on the correct thread.
			// No need to do a pointless invoke.
			if(!obj.InvokeRequired)
			{
				action();
			}
			else
			{
				// Invoke blocks this thread until the GUI thread has run the action, and rethrows
				// its exception here.
				obj.Invoke(action);
			}
		}

		/// <summary>
		/// IS OK TO CALL FROM ANY THREAD
		/// Asynchronously execute code on the threadpool so not to block the current thread.
		/// </summary>
		/// <param name="func">Code to execute</param>
		/// <returns>Awaitable task containing return value of the function</returns>
		static public Task<T> NeverOnGuiThreadAsync<T>(this Func<T> func)
		{
			// Completes with func's result, or faults with its exception, once the pool thread
			// finishes.
			var tcs = new TaskCompletionSource<T>();

			void callback()
			{
				try
				{
					T returnObject = func();
					tcs.TrySetResult(returnObject);
				}
				catch(Exception e)
				{
					tcs.TrySetException(e);
				}
			}

			// Queue the call to the callback on the background thread pool
			System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(
				delegate
				{
					callback();
				}
			), null);
			return tcs.Task;
		}
	}
}
