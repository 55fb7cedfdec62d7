/*
 * Tracks one busy period at a time in a shared static completion source: SetBusy(true) opens a new
 * one, SetBusy(false) completes it and clears the field, and WaitForIdle waits on whichever is
 * open.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WelmeBex.Core;

namespace App.Options
{
	internal static class BusyIndicator
	{
		private static TaskCompletionSource<bool> busySignal;

		public static void SetBusy(bool busy)
		{
			if (busy)
			{
				BusyIndicator.busySignal = new TaskCompletionSource<bool>();
				return;
			}
			TaskCompletionSource<bool> completionSignal = BusyIndicator.busySignal;
			if (completionSignal != null)
			{
				completionSignal.TrySetResult(true);
			}
			BusyIndicator.busySignal = null;
		}

		public static Task WaitForIdle()
		{
			TaskCompletionSource<bool> completionSignal = BusyIndicator.busySignal;
			if (completionSignal == null)
			{
				// With no busy period open, callers go on at once.
				return Task.CompletedTask;
			}
			// The wait on the open period goes through TaskUtility.TimeoutAfter with a 30-second
			// bound.
			return TaskUtility.TimeoutAfter(completionSignal.Task, TimeSpan.FromSeconds(30.0), CancellationToken.None, false, false);
		}
	}
}
