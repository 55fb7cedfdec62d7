/*
 * A connection client that exposes its session and message list, reports connection state, sends
 * text on a numbered channel with an optional header and mask, applies a record store and
 * disconnects.
 */
using System.Collections.Generic;

namespace Protocol
{
    public interface IProtocolClient
    {
        SessionContext Session { get; }

        List<string> Messages { get; }

        bool IsConnected();

        bool TrySend(int channel, string text);

        bool TrySend(int channel, string text, string header, string mask);

        void SendFrames(int channel, string text, string header, string mask, IList<IMessageRecord> records);

        void Apply(IRecordStore store);

        void Disconnect();
    }
}
