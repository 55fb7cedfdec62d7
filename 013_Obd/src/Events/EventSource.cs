using System;

namespace Events
{
    public partial class EventSource
    {
        private EventHandler<MessageEventArgs> messageReceived;

        internal EventSource(SessionLogging.Session owner)
        {
            session = owner;
        }

        private readonly SessionLogging.Session session;

        internal void Log(string message, SessionLogging.LogLevel level)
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
