/*
 * Immutable log entry holding message text, a message kind and a timestamp. Subclasses may compute
 * the text instead of storing it.
 */
using System;
using System.Runtime.CompilerServices;

namespace WelmeBex.Core.Logging
{
    public class DebugMessage
    {
        private readonly string message;
        private readonly DateTime timeStamp;
        private readonly DebugMessageType messageType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DebugMessage(string message, DebugMessageType messageType, DateTime timeStamp)
        {
            this.message = message;
            this.messageType = messageType;
            this.timeStamp = timeStamp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected DebugMessage(DebugMessageType messageType, DateTime timeStamp)
        {
            this.messageType = messageType;
            this.timeStamp = timeStamp;
        }

        /// <summary>
        /// Virtual, so derived messages can build their text when it is read.
        /// </summary>
        public virtual string Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => message;
        }

        public DateTime TimeStamp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => timeStamp;
        }

        public DebugMessageType MessageType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => messageType;
        }
    }
}
