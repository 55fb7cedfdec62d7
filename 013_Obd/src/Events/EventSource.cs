using System;

namespace Events
{
    public partial class EventSource
    {
        private EventHandler<MessageEventArgs> messageReceived;

        internal EventSource(LogLevel2.Session owner)
        {
            session = owner;
        }

        private readonly LogLevel2.Session session;

        internal void Log(string message, LogLevel2.LogLevel level)
        {
            this.session.Log(message, level);
        }

        internal void LogException(Exception exception)
        {
            this.session.LogException(exception);
        }
    }

    public class MessageEventArgs : EventArgs
    {
        private readonly string message;

        public MessageEventArgs(string message)
        {
            this.message = message;
        }
    }
}
