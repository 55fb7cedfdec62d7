namespace Adapters
{
    internal interface IFrameEncoder
    {
        PacketFrame Encode(params byte[] data);
    }
}
