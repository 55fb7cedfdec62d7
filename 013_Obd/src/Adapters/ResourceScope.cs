/*
 * Holds an inner resource handle with a pipeline and event source; Dispose disposes the inner
 * handle when it is IDisposable, then clears it.
 */
using System;
using Events;

namespace Adapters
{
	internal partial class ResourceScope : ModuleCommands.IResourceHandle, IDisposable
	{
		internal ResourceScope(StreamPipeline aPipeline, ModuleCommands.IResourceHandle aInner, EventSource aEventSource)
		{
			this.pipeline = aPipeline;
			this.inner = aInner;
			this.eventSource = aEventSource;
		}

		public void Dispose()
		{
			(this.inner as IDisposable)?.Dispose();
			this.inner = null;
		}
	}
}
