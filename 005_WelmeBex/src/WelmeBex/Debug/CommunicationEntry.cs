using System;

namespace WelmeBex.Debug
{
    /// <summary>
    /// One row per exchange with the adapter: what was sent and what came back.
    /// </summary>
    public class CommunicationEntry : Entry
    {
        [Preserve( Conditional = true )]
        public DateTime Time { set; get; }

        [Preserve( Conditional = true )]
        public string Sent { set; get; }

        [Preserve( Conditional = true )]
        public string Received { set; get; }
    }
}
