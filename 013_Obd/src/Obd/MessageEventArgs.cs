/*
 * Event data that carries a title and a message text.
 */
using System;

namespace Obd
{
    public class MessageEventArgs : EventArgs
    {
        private readonly string _Title;
        private readonly string _Message;

        public MessageEventArgs(string title, string message)
        {
            _Title = title;
            _Message = message;
        }
    }
}
