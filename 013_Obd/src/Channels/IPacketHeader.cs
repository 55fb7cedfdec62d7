/*
 * Read-only header made of a 16-bit frame id plus title, subtitle and description text.
 */
namespace Channels
{
    public interface IPacketHeader
    {
        ushort FrameId { get; }

        string Title { get; }

        string Subtitle { get; }

        string Description { get; }
    }
}
