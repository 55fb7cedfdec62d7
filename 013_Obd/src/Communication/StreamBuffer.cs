/*
 * Wraps a stream with a byte buffer, 128 bytes unless another size is given; _readableBytes starts
 * at zero.
 */
namespace Communication
{
    internal class StreamBuffer
    {
        private readonly System.IO.Stream _stream;
        private byte[] _buffer;
        private int _readableBytes;
        internal StreamBuffer(System.IO.Stream stream, int bufferSize = 128)
        {
            this._stream = stream;
            this._buffer = new byte[bufferSize];
        }
    }
}
