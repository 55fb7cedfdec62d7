using System;

namespace WelmeBex.Debug
{
    /// <summary>
    /// One row per exchange with the adapter: what was sent and what came back, when the answer
    /// came and whether it succeeded, with the message it belongs to.
    /// </summary>
    public class CommunicationEntry : Entry
    {
        [Preserve( Conditional = true )]
        public DateTime Time { set; get; }

        [Preserve( Conditional = true )]
        public string Sent { set; get; }

        [Preserve( Conditional = true )]
        public string Received { set; get; }

        [Preserve( Conditional = true )]
        public DateTime CommunicationReceivedTime { set; get; }

        [Preserve( Conditional = true )]
        public bool CommunicationSuccessful { set; get; }

        [Preserve( Conditional = true )]
        public string Message { set; get; }

        [Preserve( Conditional = true )]
        public int MessageType { set; get; }
    }
}
