using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Marshalling
{
	/// <summary>
	/// Runs work on the UI thread, the main window's thread. The work runs at once when the caller
	/// already is on that thread or there is no main window yet; otherwise it is posted to the
	/// window and the returned task completes when it has run, carrying its result or exception.
	/// </summary>
	public static class TaskRunner
	{
		public static Task RunOnUiThread(Action action)
		{
			return RunOnUiThread<bool>(() =>
			{
				action();
				return true;
			});
		}

		public static Task RunOnUiThread(Func<Task> action)
		{
			return RunOnUiThread<Task>(action).Unwrap();
		}

		public static Task<T> RunOnUiThread<T>(Func<T> function)
		{
			Form mainForm = App.Options.MainForm.MainFormReference;
			if (mainForm == null || mainForm.IsDisposed || !mainForm.IsHandleCreated || !mainForm.InvokeRequired)
			{
				try
				{
					return Task.FromResult(function());
				}
				catch (Exception exception)
				{
					TaskCompletionSource<T> failed = new TaskCompletionSource<T>();
					failed.SetException(exception);
					return failed.Task;
				}
			}
			TaskCompletionSource<T> completion = new TaskCompletionSource<T>();
			mainForm.BeginInvoke(new Action(() =>
			{
				try
				{
					completion.SetResult(function());
				}
				catch (Exception exception)
				{
					completion.SetException(exception);
				}
			}));
			return completion.Task;
		}
	}
}
