/*
 * Declares the abstract base for adapters built on StreamPipeline, and each subclass must supply
 * its own handling of a session's response frames.
 */
namespace Adapters
{
    using Adapters;
    using Events;
    using Sessions;

	internal abstract class AdapterBase : StreamPipeline
    {
        protected abstract void ProcessResponse(Session session, PacketFrame frame);
        protected AdapterBase(EventSource source) : base(source)
        {
        }
    }
}
