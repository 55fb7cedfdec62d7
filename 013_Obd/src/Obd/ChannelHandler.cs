/*
 * Attaches to a chat session and supplies an equality comparer under which two readiness monitors
 * are equal when their kinds are equal and their codes match.
 */
using System.Collections.Generic;

namespace Obd
{
    public class ChannelHandler : HostWrapper
    {
        internal ChannelHandler(ChatSession session) : base(session)
        {
        }

        private class EntryComparer : System.Collections.Generic.IEqualityComparer<Readiness.ReadinessMonitor>
        {
            public bool Equals(Readiness.ReadinessMonitor code1, Readiness.ReadinessMonitor code2)
            {
                return code1.Kind == code2.Kind && code1.Code.Matches(code2.Code);
            }

            public int GetHashCode(Readiness.ReadinessMonitor code)
            {
                // The hash comes from one formatted string built from both the code and the kind,
                // so both values feed the bucket choice.
                return string.Format((string)App.StringDecoding.StringDecoder.DecodeCodeKeyFormat(), code.Code, code.Kind).GetHashCode();
            }
        }
    }
}
