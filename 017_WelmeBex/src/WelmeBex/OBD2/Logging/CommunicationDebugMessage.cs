using System;
using WelmeBex.Core.Logging;

namespace WelmeBex.OBD2.Logging
{
    /// <summary>
    /// One exchange with the adapter for the debug log: the request, the response and whether it
    /// succeeded.
    /// </summary>
    public class CommunicationDebugMessage : DebugMessage
    {
        public CommunicationDebugMessage(string communicationMessage, string communicationResponseMessage, bool communicationSuccessful,
            DateTime sentTime, DateTime receivedTime)
            : base(communicationMessage + " -> " + communicationResponseMessage, DebugMessageType.Data, sentTime)
        {
            CommunicationMessage = communicationMessage;
            CommunicationResponseMessage = communicationResponseMessage;
            CommunicationSuccessful = communicationSuccessful;
            ParentMessageLogTime = sentTime;
            CommunicationReceivedTime = receivedTime;
        }

        public string CommunicationMessage { get; private set; }
        public string CommunicationResponseMessage { get; private set; }
        public bool CommunicationSuccessful { get; private set; }
        public DateTime ParentMessageLogTime { get; private set; }
        public DateTime CommunicationReceivedTime { get; private set; }
    }
}
