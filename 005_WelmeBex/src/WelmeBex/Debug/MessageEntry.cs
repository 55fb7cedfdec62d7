/*
 * Row type for a timestamped debug message; MessageType is a DebugMessageType here, whereas
 * CommunicationEntry stores it as a plain int.
 */
using System;
using WelmeBex.Core.Logging;

namespace WelmeBex.Debug
{
    public class MessageEntry : Entry
    {
        [Preserve( Conditional = true )]
        public DateTime Time { set; get; }

        [Preserve( Conditional = true )]
        public string Message { set; get; }

        [Preserve( Conditional = true )]
        public DebugMessageType MessageType { set; get; }
    }
}
